// Stand-in for the maker's certificate library WelreNex.Cert: look-ups in the CurrentUser My store.
using System.Security.Cryptography.X509Certificates;

namespace WelreNex.Cert
{
    public static class CertFinder
    {
        /// <summary>
        /// The certificate of the CurrentUser My store with this thumbprint, or null.
        /// </summary>
        public static X509Certificate2 FindByThumbprint(string thumbprint)
        {
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                X509Certificate2Collection found = store.Certificates.Find(X509FindType.FindByThumbprint, thumbprint ?? "", false);
                return found.Count == 0 ? null : found[0];
            }
            finally
            {
                store.Close();
            }
        }

        internal static X509Certificate2Collection PersonalCertificates()
        {
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                // Mono empties the store's collection on Close, so it is copied first.
                return new X509Certificate2Collection(store.Certificates);
            }
            finally
            {
                store.Close();
            }
        }
    }
}
