using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.LanguageModelUtilities
{
    /// <summary>
    /// A cross reference that names the symbol through a path (CrossReferenceMatchType.Path): the
    /// texts of the path before and after the rename.
    /// </summary>
    public interface ICrossReferenceNode2 : ICrossReferenceNode
    {
        string ShadowedOldText { get; }

        string ShadowedNewText { get; }
    }
}
