// Stand-in for the IDE platform: an editor that holds bookmarks.

namespace PELTELOR.ElreVia.Bookmarks
{
    public interface IHasBookmarks
    {
    }
}
