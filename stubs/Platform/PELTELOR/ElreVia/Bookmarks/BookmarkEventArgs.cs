// Stand-in for the IDE platform: a bookmark that was set or cleared.
using System;

namespace PELTELOR.ElreVia.Bookmarks
{
    public class BookmarkEventArgs : EventArgs
    {
        public BookmarkEventArgs(long nPosition)
        {
            Position = nPosition;
        }

        public long Position { get; private set; }
    }
}
