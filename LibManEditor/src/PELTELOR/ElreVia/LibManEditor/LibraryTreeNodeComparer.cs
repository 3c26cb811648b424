/*
 * Sorts library tree nodes by their displayed node text, ignoring case, through one shared
 * comparer instance.
 */
using System;
using System.Collections;

namespace PELTELOR.ElreVia.LibManEditor
{
    internal class LibraryTreeNodeComparer: IComparer
    {
        private LibraryTreeNodeComparer()
        {}

        public int Compare( object x, object y )
        {
            // Both arguments must be LibraryTreeNode objects, or the cast throws.
            LibraryInfo infoX = ((LibraryTreeNode)x).GetNodeData().Info;
            LibraryInfo infoY = ((LibraryTreeNode)y).GetNodeData().Info;	

            // Ignoring case, "abc" and "ABC" compare as equal and return 0.
            return String.Compare(infoX.NodeText, infoY.NodeText, true);
        }

        public static LibraryTreeNodeComparer Instance = new LibraryTreeNodeComparer();
    }
}
