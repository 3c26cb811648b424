// Stand-in for the IDE platform: a cross reference through a path, with the texts that stand for the
// old and the new name there.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ICrossReferenceNode2 : ICrossReferenceNode
    {
        string ShadowedOldText { get; }

        string ShadowedNewText { get; }
    }
}
