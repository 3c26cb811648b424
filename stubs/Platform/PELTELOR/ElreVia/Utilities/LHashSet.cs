// Stand-in for the IDE platform: a hash set of the platform's collection library.
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Utilities
{
    public class LHashSet<T> : HashSet<T>
    {
        public LHashSet()
        {
        }

        public LHashSet(IEnumerable<T> collection)
            : base(collection)
        {
        }
    }
}
