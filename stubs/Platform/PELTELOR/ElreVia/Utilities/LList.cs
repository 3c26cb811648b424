// Stand-in for the IDE platform: a list of the platform's collection library.
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Utilities
{
    public class LList<T> : List<T>
    {
        public LList()
        {
        }

        public LList(IEnumerable<T> collection)
            : base(collection)
        {
        }
    }
}
