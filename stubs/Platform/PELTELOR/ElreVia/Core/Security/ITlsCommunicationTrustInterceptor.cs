// Stand-in for the IDE platform: a plug-in that decides whether an untrusted controller certificate
// is trusted.
using System.Security.Cryptography.X509Certificates;

namespace PELTELOR.ElreVia.Core.Security
{
    public interface ITlsCommunicationTrustInterceptor
    {
        ITlsCommunicationValidator3 CommunicationValidator { get; set; }
        bool TrustsCertificate(X509Certificate2 certificate, X509Chain chain, string stNodeName);
    }
}
