// Stand-in for the IDE platform: the bookmarks of the projects' objects.
namespace PELTELOR.ElreVia.Bookmarks
{
    public interface IBookmarkManager
    {
        event BookmarkEventHandler BookmarkSet;

        event BookmarkEventHandler BookmarkCleared;

        /// <summary>The bookmark at the position of the object; null when there is none.</summary>
        object GetBookmark(int nProjectHandle, System.Guid objectGuid, long nPosition);
    }
}
