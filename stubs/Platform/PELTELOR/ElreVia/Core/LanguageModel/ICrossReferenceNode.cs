// Stand-in for the IDE platform: one cross reference.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ICrossReferenceNode
    {
        string Name { get; }

        IAccessInfo AccessInfo { get; }

        IVariable Variable { get; }

        ISignature Signature { get; }

        CrossRefSearchType SearchType { get; }

        CrossRefOccurence Occurence { get; }

        CrossReferenceMatchType MatchType { get; }

        /// <summary>The position id of the place (its line id), without the offset.</summary>
        long Position { get; }

        /// <summary>The offset of the place within its position id.</summary>
        short PositionOffset { get; }
    }
}
