// Stand-in for the IDE platform: a user who signs with the certificate of that thumbprint.
namespace PELTELOR.ElreVia.Core.Security
{
    public interface IX509CurrentUser2
    {
        string SignatureThumbprint { get; }
    }
}
