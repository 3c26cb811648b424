using System.Collections.Generic;
using PELTELOR.ElreVia.ProjectCompare;

namespace PELTELOR.ElreVia.VisualElem.Trace.Compare.Nodes
{
    /// <summary>
    /// Dient zum Sortieren von Listen.
    /// </summary>
    internal sealed class ListMemberNodeComparer : IComparer<IDiffGenericListMemberNode>
    {
        /// <summary>
        /// true: auf- oder false:absteigend sortieren.
        /// </summary>
        private bool _bSortAscending;

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="bSortAscending">AufSortierung: auf- oder absteigend sortieren.</param>
        internal ListMemberNodeComparer(bool bSortAscending)
        {
            _bSortAscending = bSortAscending;
        }

        /// <summary>
        /// wird beim Sortieren aufgerufen.
        /// </summary>
        /// <param name="x">Objekt 1.</param>
        /// <param name="y">Objekt 2.</param>
        /// <returns>Sortier-Reihenfolge.</returns>
        public int Compare(IDiffGenericListMemberNode x, IDiffGenericListMemberNode y)
        {
            // Orders by VirtualIndex only; nodes with equal indices keep no defined relative
            // order.
            int compare_result = x.VirtualIndex.CompareTo(y.VirtualIndex);
            // Descending order is needed when removing by index, so earlier removals do not shift
            // later indices.
            if (_bSortAscending)
                return compare_result;
            else
                return -compare_result;
        }
    }
}
