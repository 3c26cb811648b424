// Stand-in for the IDE platform: the handler of the bookmark events.
namespace PELTELOR.ElreVia.Bookmarks
{
    public delegate void BookmarkEventHandler(object sender, BookmarkEventArgs e);
}
