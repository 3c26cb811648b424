// Stand-in for the IDE platform: an identifier of a text that nothing declares, with the type
// that its use suggests.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IDeclarationInfo
    {
        string Name { get; }

        /// <summary>The type that the use suggests: that of the other side of an assignment or comparison, of a literal there, else BOOL.</summary>
        IType DerivedType { get; }
    }
}
