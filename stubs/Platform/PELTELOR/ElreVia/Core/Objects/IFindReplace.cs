// Stand-in for the IDE platform: the first version of an object whose texts find and replace search.
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IFindReplace
    {
        SearchableTextBlock[] GetSearchableTextBlocks();
    }
}
