/*
 * Exposes one application-scoped FtpAddress setting through a single shared instance that
 * Synchronized wraps for use from several threads.
 */
namespace SmevClient.Properties
{
    /// <summary>
    /// The settings of the program.
    /// </summary>
    internal sealed class Settings : System.Configuration.ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Reads the stored value, or "localhost" when the configuration supplies none.
        /// </summary>
        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("localhost")]
        public string FtpAddress => (string)this["FtpAddress"];
    }
}
