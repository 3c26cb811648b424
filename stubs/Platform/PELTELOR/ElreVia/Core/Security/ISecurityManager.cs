// Stand-in for the IDE platform: the security manager system instance, as the online layer asks it
// for the validator of encrypted (TLS) controller connections.
namespace PELTELOR.ElreVia.Core.Security
{
    public interface ISecurityManager
    {
        ITlsCommunicationValidator3 TlsCommunicationValidator { get; }
    }
}
