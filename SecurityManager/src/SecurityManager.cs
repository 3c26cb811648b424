using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Security;

namespace PELTELOR.ElreVia.SecurityManager
{
    /// <summary>
    /// The security manager system instance: the current user, the certificate provider and
    /// certificate display, the TLS support of controller communication and its validator.
    /// </summary>
    [TypeGuid("{A4C17E92-5D3B-4F08-9E6A-2B8D0C5F7131}")]
    [SystemInterface("PELTELOR.ElreVia.Core.Security.ISecurityManager")]
    public class SecurityManager : ISecurityManager
    {
        internal static SecurityManager Singleton;

        public SecurityManager()
        {
            Singleton = this;
        }

        /// <summary>The user logged in to the security manager; null while nobody is.</summary>
        public SecurityUser CurrentUser { get; set; }

        public IX509CertificateProvider X509CertificateProvider { get; } = new DefaultX509CertificateProvider();

        public bool IsUntrustedSelfSignedCertificate(System.Security.Cryptography.X509Certificates.X509Certificate2 certificate)
        {
            if (certificate.SubjectName.Name != certificate.IssuerName.Name)
                return false;
            foreach (System.Security.Cryptography.X509Certificates.StoreLocation location in new[] { System.Security.Cryptography.X509Certificates.StoreLocation.CurrentUser, System.Security.Cryptography.X509Certificates.StoreLocation.LocalMachine })
                using (System.Security.Cryptography.X509Certificates.X509Store store = new System.Security.Cryptography.X509Certificates.X509Store(System.Security.Cryptography.X509Certificates.StoreName.Root, location))
                {
                    store.Open(System.Security.Cryptography.X509Certificates.OpenFlags.ReadOnly);
                    if (store.Certificates.Find(System.Security.Cryptography.X509Certificates.X509FindType.FindByThumbprint, certificate.Thumbprint, false).Count > 0)
                        return false;
                }
            return true;
        }

        public object X509UIProvider { get; } = new DefaultX509UIService();

        public TlsVersion TlsCommunicationSupport { get; set; } = TlsVersion.TLS12;

        public ITlsCommunicationValidator3 TlsCommunicationValidator => DefaultTlsCommunicationValidator.Singleton;

        object ISecurityManager.CurrentUser => CurrentUser;
    }

    /// <summary>A user of the security manager.</summary>
    public class SecurityUser
    {
        public SecurityUser(string stName)
        {
            Name = stName;
        }

        public string Name { get; }

        /// <summary>The thumbprint of the certificate that authenticates the user; null for none.</summary>
        public string UserAuthenticationThumbprint { get; set; }
    }

    /// <summary>A user who logs in with a certificate and may have to communicate encrypted.</summary>
    public class X509User : SecurityUser, IX509CurrentUser3
    {
        public X509User(string stName)
            : base(stName)
        {
        }

        public bool IsCommEncryptionEnforced { get; set; }

        /// <summary>The thumbprint of the certificate that signs the user's compiled libraries; null for none.</summary>
        public string SignatureThumbprint { get; set; }

        /// <summary>The timestamp server for the user's signatures; null for none.</summary>
        public string TimestampServer { get; set; }
    }
}
