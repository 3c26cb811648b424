// Stand-in for the IDE platform: the compiled declarations of an application, with the places of the
// instances of a function block.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ICompileContext
    {
        ISignature[] AllSignatures { get; }

        /// <summary>The paths of the instances of the signature, with the variable and the signature each stands in.</summary>
        string[] InstancePaths(ISignature signature, ref IVariable[] variables, ref ISignature[] owners);
    }
}
