// Stand-in for the IDE platform: a sorted list of the platform's collection library.
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Utilities
{
    public class LSortedList<TKey, TValue> : SortedList<TKey, TValue>
    {
        public LSortedList(IComparer<TKey> comparer)
            : base(comparer)
        {
        }
    }
}
