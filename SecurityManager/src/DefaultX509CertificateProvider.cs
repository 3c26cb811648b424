using System;
using System.IO;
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
                string stKeyFile = KeyFile(found[0].Thumbprint);
                if (!found[0].HasPrivateKey && File.Exists(stKeyFile))
                    return new X509Certificate2(stKeyFile, found[0].Thumbprint, X509KeyStorageFlags.Exportable);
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
        public void ValidateCertificates(X509UseCase useCase, X509Certificate2Collection certificates, DateTime time)
        {
            if (certificates == null || certificates.Count == 0 || certificates[0] == null)
                throw new X509UsageException(Resources.NoCertificate);
            foreach (X509Certificate2 certificate in certificates)
            {
                if (time < certificate.NotBefore || time > certificate.NotAfter)
                    throw new X509UsageException(string.Format(Resources.CertificateNotValidAt, certificate.Subject, time));
                foreach (X509Extension extension in certificate.Extensions)
                {
                    var keyUsage = extension as X509KeyUsageExtension;
                    if (keyUsage != null && (keyUsage.KeyUsages & X509KeyUsageFlags.DigitalSignature) == 0)
                        throw new X509UsageException(string.Format(Resources.CertificateNotForSigning, certificate.Subject));
                }
                if (useCase == X509UseCase.CompiledLibrary && !certificate.HasPrivateKey)
                    throw new X509UsageException(string.Format(Resources.CertificateWithoutPrivateKey, certificate.Subject));
            }
        }

        /// <summary>Compiled libraries must be signed where the user names a signature certificate.</summary>
        public bool IsUseCaseEnforced(X509UseCase useCase)
        {
            return useCase == X509UseCase.CompiledLibrary && !string.IsNullOrEmpty((SecurityManager.Singleton?.CurrentUser as X509User)?.SignatureThumbprint);
        }

        /// <summary>
        /// Where the private key of a certificate of the user's store is kept: Mono's store keeps the
        /// certificate but not its key, so the key stays beside it, in the user's profile (a PKCS#12
        /// file, which Mono reads only with a password: the certificate's thumbprint).
        /// </summary>
        private static string KeyFile(string stThumbprint) =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ElreVia", "PrivateKeys", stThumbprint.ToUpperInvariant() + ".pfx");

        public static void AddCertToStore(X509Certificate2 certificate, X509UseCase useCase)
        {
            if (certificate.HasPrivateKey)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(KeyFile(certificate.Thumbprint)));
                File.WriteAllBytes(KeyFile(certificate.Thumbprint), certificate.Export(X509ContentType.Pfx, certificate.Thumbprint));
            }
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
