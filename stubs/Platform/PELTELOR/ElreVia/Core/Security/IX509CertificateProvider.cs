// Stand-in for the IDE platform: finds the certificates of a use case in the certificate stores.
using System.Security.Cryptography.X509Certificates;

namespace PELTELOR.ElreVia.Core.Security
{
    public interface IX509CertificateProvider
    {
        X509Certificate2 GetCertForThumbprint(X509UseCase useCase, string stThumbprint);
    }
}
