namespace Smev.Server {
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Xml;

    /// <summary>
    /// The settings of the SMEV service (its appSettings).
    /// </summary>
    public class SmevConfig {
        public string? ConsumerSigningStore { get; set; }
        public string? ConsumerSigningThumbprint { get; set; }
        public string? InputPath { get; set; }
        public string? OutputPath { get; set; }
        public string? ErrorsPath { get; set; }
        public int FolderTimeOut { get; set; }
        public string? LogPath { get; set; }
        public string? ConnectionString { get; set; }
        public int WaitingParseQuque { get; set; }
        public int ThreadsParseQuque { get; set; }
        public bool IsLongerStorage { get; set; }
        public bool StoreXMLContent { get; set; }
        public string? FtpAddress { get; set; }
        public string? Host { get; set; }
    }

    /// <summary>
    /// A consumer's or provider's kind of data (Smev.Server/Consumers and /Providers).
    /// </summary>
    public class QueueConfig {
        public string? RequestRoot { get; set; }
        public string? ResponseRoot { get; set; }
        public string? NamespaceURI { get; set; }
        public string? TimeOut { get; set; }
        public string? OutputPath { get; set; }
        public string? ReplyTemplate { get; set; }
        public string? Name { get; set; }
        public string? MessageStatePath { get; set; }
        public string? FilePrefix { get; set; }
        public string? Version { get; set; }

        /// <summary>
        /// The text of the item in the list views.
        /// </summary>
        public override string ToString() {
            return string.IsNullOrEmpty( RequestRoot ) ? "<Вид сведений>" : RequestRoot!;
        }
    }

    /// <summary>
    /// The configuration written to appsettings.json.
    /// </summary>
    public class Configuration {
        public SmevConfig? SmevConfig { get; set; }
        public List<QueueConfig> ConsumersList { get; set; } = [];
        public List<QueueConfig> ProvidersList { get; set; } = [];
    }

    /// <summary>
    /// The document extensions.
    /// </summary>
    public static class DocumentExtensions {

        /// <summary>
        /// The appSettings of the section: one key per property, its value the property's value as text.
        /// </summary>
        public static Dictionary<string, string?> UpdateOrCreateAppSetting( this XmlDocument doc, PropertyInfo[] props, string section, object settings ) {
            return props.ToDictionary( p => p.Name, p => p.GetValue( settings )?.ToString() );
        }
    }
}
