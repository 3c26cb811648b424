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

        /// <summary>The line id (position id) of the reference, without the offset.</summary>
        long Position { get; }

        /// <summary>The offset of the reference in its line.</summary>
        short PositionOffset { get; }
    }
}
