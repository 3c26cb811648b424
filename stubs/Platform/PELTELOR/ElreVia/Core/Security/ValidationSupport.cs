// Stand-in for the IDE platform: whether a node's connection can be validated as TLS.
namespace PELTELOR.ElreVia.Core.Security
{
    public enum ValidationSupport
    {
        TlsSupported
    }
}
