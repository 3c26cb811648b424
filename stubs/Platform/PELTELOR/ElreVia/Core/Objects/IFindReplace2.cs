// Stand-in for the IDE platform: an object whose texts find and replace can search and change.
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IFindReplace2
    {
        SearchableTextBlock[] GetSearchableTextBlocks();

        SearchableTextBlock[] GetSearchableTextBlocks(long nPosition, int nLength);

        void Replace(long nPosition, int nLength, string stReplacement);

        string GetPositionText(long nPosition);

        string GetContentString(ref long nPosition, ref int nLength, bool bWord);
    }
}
