// Stand-in for the IDE platform: what a certificate is used for.
namespace PELTELOR.ElreVia.Core.Security
{
    public enum X509UseCase
    {
        IsdSecureCommunication,
        UserAuthentication,
        /// <summary>Signing compiled libraries.</summary>
        CompiledLibrary,
        /// <summary>Verifying signed code (a compiled library's signature).</summary>
        CodeSigning
    }
}
