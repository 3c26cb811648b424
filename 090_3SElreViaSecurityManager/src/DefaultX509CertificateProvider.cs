using System;
using System.Security.Cryptography.X509Certificates;
using PELTELOR.ElreVia.Core.Security;

namespace PELTELOR.ElreVia.SecurityManager
{
    /// <summary>
    /// The certificates of the use cases in the current user's stores: trusted controller
    /// certificates in "Controller Certificates", the user's own in "My". A certificate is valid
    /// for a use case when it lies in its store, is within its validity period and, where it names
    /// its key usage, may sign or encipher keys.
    /// </summary>
    public class DefaultX509CertificateProvider : IX509CertificateProvider2
    {
        internal const string CONTROLLER_CERTIFICATES = "Controller Certificates";

        private static string StoreName(X509UseCase useCase) => useCase == X509UseCase.IsdSecureCommunication ? CONTROLLER_CERTIFICATES : "My";

        public X509Certificate2 GetCertForThumbprint(X509UseCase useCase, string stThumbprint)
        {
            string stLocation;
            return GetCertForThumbprint(useCase, stThumbprint, out stLocation);
        }

        public X509Certificate2 GetCertForThumbprint(X509UseCase useCase, string stThumbprint, out string stLocation)
        {
            stLocation = string.Empty;
            if (string.IsNullOrEmpty(stThumbprint))
                return null;
            var store = new X509Store(StoreName(useCase), StoreLocation.CurrentUser);
            try
            {
                store.Open(OpenFlags.ReadOnly);
                X509Certificate2Collection found = store.Certificates.Find(X509FindType.FindByThumbprint, stThumbprint, false);
                if (found.Count == 0)
                    return null;
                stLocation = StoreName(useCase);
                return found[0];
            }
            catch (System.Security.Cryptography.CryptographicException)
            {
                return null;
            }
            finally
            {
                store.Close();
            }
        }

        public bool VerifyCertificate(X509UseCase useCase, X509Certificate2 certificate, DateTime time, out bool bExpired, out bool bWrongKeyUsage)
        {
            bExpired = time < certificate.NotBefore || time > certificate.NotAfter;
            bWrongKeyUsage = false;
            foreach (X509Extension extension in certificate.Extensions)
            {
                var keyUsage = extension as X509KeyUsageExtension;
                if (keyUsage != null)
                    bWrongKeyUsage = (keyUsage.KeyUsages & (X509KeyUsageFlags.DigitalSignature | X509KeyUsageFlags.KeyEncipherment)) == 0;
            }
            string stLocation;
            return !bExpired && !bWrongKeyUsage && GetCertForThumbprint(useCase, certificate.Thumbprint, out stLocation) != null;
        }

        /// <summary>Trusts the certificate for the use case from now on.</summary>
        public static void AddCertToStore(X509Certificate2 certificate, X509UseCase useCase)
        {
            var store = new X509Store(StoreName(useCase), StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            try
            {
                store.Add(new X509Certificate2(certificate.RawData));
            }
            finally
            {
                store.Close();
            }
        }
    }
}
