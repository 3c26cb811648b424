// Stand-in for the IDE platform: the platform's list type.
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Utilities
{
    public class LList<T> : List<T>
    {
        public LList()
        {
        }

        public LList(IEnumerable<T> items) : base(items)
        {
        }
    }
}
