// Stand-in for the IDE platform: one cross reference.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class CrossReferenceNode : ICrossReferenceNode
    {
        public CrossReferenceNode(string stName, IAccessInfo accessInfo, IVariable variable, ISignature signature,
            CrossRefSearchType searchType, CrossRefOccurence occurence, CrossReferenceMatchType matchType)
        {
            Name = stName;
            AccessInfo = accessInfo;
            Variable = variable;
            Signature = signature;
            SearchType = searchType;
            Occurence = occurence;
            MatchType = matchType;
        }

        public string Name { get; }

        public IAccessInfo AccessInfo { get; }

        public IVariable Variable { get; }

        public ISignature Signature { get; }

        public CrossRefSearchType SearchType { get; }

        public CrossRefOccurence Occurence { get; }

        public CrossReferenceMatchType MatchType { get; }

        public long Position => AccessInfo.Position.Position >> 16;

        public short PositionOffset => AccessInfo.Position.PositionOffset;

        public override string ToString() => Name + " (" + AccessInfo.Access + ")";
    }
}
