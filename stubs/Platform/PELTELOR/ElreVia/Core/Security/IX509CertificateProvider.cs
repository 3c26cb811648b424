// Stand-in for the IDE platform: finds the certificates of a use case in the certificate stores.
using System.Security.Cryptography.X509Certificates;

namespace PELTELOR.ElreVia.Core.Security
{
    public interface IX509CertificateProvider
    {
        X509Certificate2 GetCertForThumbprint(X509UseCase useCase, string stThumbprint);

        /// <summary>Throws where a certificate is missing, not valid at that time, or not meant for the use case.</summary>
        void ValidateCertificates(X509UseCase useCase, X509Certificate2Collection certificates, System.DateTime time);

        /// <summary>Whether the use case must be secured by a certificate.</summary>
        bool IsUseCaseEnforced(X509UseCase useCase);
    }
}
