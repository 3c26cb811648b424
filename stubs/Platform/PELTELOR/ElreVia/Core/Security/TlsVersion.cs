// Stand-in for the IDE platform: the TLS support set for controller communication.
namespace PELTELOR.ElreVia.Core.Security
{
    public enum TlsVersion
    {
        NoTLS,
        TLS12
    }
}
