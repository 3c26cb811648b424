// Stand-in for the IDE platform: where the names of an expression are looked up (an application's
// declarations, seen from inside a signature or from the application).
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IPrecompileScope5
    {
        IPreCompileContext Context { get; }

        /// <summary>The signature whose variables are seen first; null at application scope.</summary>
        ISignature Signature { get; }
    }
}
