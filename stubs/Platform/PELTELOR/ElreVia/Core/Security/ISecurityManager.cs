// Stand-in for the IDE platform: the security manager system instance, as the online layer asks it
// for the validator of encrypted (TLS) controller connections.
namespace PELTELOR.ElreVia.Core.Security
{
    public interface ISecurityManager
    {
        ITlsCommunicationValidator3 TlsCommunicationValidator { get; }

        /// <summary>The user logged in (an X.509 user names the certificates for signing).</summary>
        object CurrentUser { get; }

        IX509CertificateProvider X509CertificateProvider { get; }

        /// <summary>Whether the certificate is self-signed and the user's and the machine's trusted roots do not hold it.</summary>
        bool IsUntrustedSelfSignedCertificate(System.Security.Cryptography.X509Certificates.X509Certificate2 certificate);
    }
}
