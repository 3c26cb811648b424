// Stand-in for the IDE platform: checks the certificates and streams of TLS controller connections.
using System;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using PELTELOR.ElreVia.Core.Device;

namespace PELTELOR.ElreVia.Core.Security
{
    /// <summary>
    /// Declares the checks of a TLS controller connection: support, enforcement, certificates,
    /// client authentication, stream, and trust interceptors.
    /// </summary>
    public interface ITlsCommunicationValidator3
    {
        ValidationSupport CheckValidationSupport(string stNodeName, IDeviceIdentification ident, Guid objectGuid);
        bool IsTlsCommunicationEnforced(string stNodeName, IDeviceIdentification ident, Guid objectGuid);
        bool ValidateServerCert(string stNodeName, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors);
        X509Certificate SelectCertForClientAuthentication(string stNodeName, X509CertificateCollection localCertificates, X509Certificate remoteCertificate, string[] acceptableIssuers);
        void CheckTlsStream(string stNodeName, SslStream sslStream);
        void RegisterTrustInterceptor(ITlsCommunicationTrustInterceptor interceptor);
        void UnregisterTrustInterceptor(ITlsCommunicationTrustInterceptor interceptor);
        string GetCustomNodeNameForClientAuthentication(string stNodeName);
    }
}
