// Stand-in for the IDE platform: the platform's "Bookmarks" command category.
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{B8AB6B99-9672-4FA7-98D1-23AA91295FCC}")]
    public class BookmarksCommandCategory : ICommandCategory
    {
        public string Text => "Bookmarks";

        public string Description => "Bookmarks in the editors";
    }
}
