/*
 * Orders find-result nodes by handing their wrapped ObjectNode values to one ObjectComparer,
 * configured once in the constructor with type sorting, direction and project handle; the
 * non-generic Compare casts and forwards to the generic one.
 */
using System.Collections.Generic;
using System.Collections;

namespace PELTELOR.ElreVia.NavigatorControl
{
    class FindResultObjectComparer : IComparer<FindResultObjectNode>, IComparer
    {
        #region IComparer<T> Members

        private ObjectComparer _comparer = new ObjectComparer();

        
        public FindResultObjectComparer(bool bSortByType, bool bSortAscending,int nProjectHandle)
        {
            _comparer.SortByType = bSortByType;
            _comparer.SortAscending = bSortAscending;
            _comparer.ProjectHandle = nProjectHandle;
        }

        public int Compare(FindResultObjectNode x, FindResultObjectNode y)
        {
            return _comparer.Compare(x.ObjectNode,y.ObjectNode);
        }

        #endregion
        #region IComparer Member

        public int Compare(object x, object y)
        {
            // An argument that is not a FindResultObjectNode makes the cast throw
            // InvalidCastException.
            return Compare((FindResultObjectNode)x, (FindResultObjectNode)y);
        }

        #endregion
    }
}
