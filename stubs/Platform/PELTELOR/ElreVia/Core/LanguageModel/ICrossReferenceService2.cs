// Stand-in for the IDE platform: a later version of the cross-reference database.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ICrossReferenceService2 : ICrossReferenceService
    {
        ICrossReferenceNode CreateNode(string stName, IAccessInfo accessInfo, IVariable variable, ISignature signature,
            CrossRefSearchType searchType, CrossRefOccurence occurence, CrossReferenceMatchType matchType);
    }
}
