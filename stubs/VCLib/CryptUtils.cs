// Stand-in for the maker's library VCLib, which can't be had here: the certificate helpers of
// VCLib.Crypto that the SmevClient window calls, written from its calls.
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace VCLib.Crypto
{
    public static class CryptUtils
    {
        /// <summary>
        /// The certificates of the current user's personal store.
        /// </summary>
        public static X509Certificate2Collection GetCertificates()
        {
            using (var store = new X509Store(StoreName.My, StoreLocation.CurrentUser))
            {
                store.Open(OpenFlags.ReadOnly);
                return new X509Certificate2Collection(store.Certificates);
            }
        }

        /// <summary>
        /// Shows the signing certificates: subject, thumbprint and validity of each.
        /// </summary>
        public static void GetSignatureInformation()
        {
            var certificates = GetCertificates().Cast<X509Certificate2>()
                .Select(c => $"{c.Subject}\nThumbprint: {c.Thumbprint}\nДействителен: {c.NotBefore} - {c.NotAfter}").ToList();
            MessageBox.Show(certificates.Count == 0 ? "В личном хранилище нет сертификатов" : string.Join("\n\n", certificates), "Сертификаты подписи");
        }
    }
}
