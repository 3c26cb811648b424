// Stand-in for the IDE platform: a certificate provider that also names the store it found a
// certificate in and verifies a certificate for a use case.
using System;
using System.Security.Cryptography.X509Certificates;

namespace PELTELOR.ElreVia.Core.Security
{
    public interface IX509CertificateProvider2 : IX509CertificateProvider
    {
        X509Certificate2 GetCertForThumbprint(X509UseCase useCase, string stThumbprint, out string stLocation);
        bool VerifyCertificate(X509UseCase useCase, X509Certificate2 certificate, DateTime time, out bool bExpired, out bool bWrongKeyUsage);
    }
}
