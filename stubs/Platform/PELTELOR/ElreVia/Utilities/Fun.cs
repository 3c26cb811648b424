// Stand-in for the IDE platform: small helpers over sequences.
using System.Collections.Generic;
using System.Linq;

namespace PELTELOR.ElreVia.Utilities
{
    public static class Fun
    {
        /// <summary>The items of the first sequence, then those of the second.</summary>
        public static IEnumerable<T> Join<T>(IEnumerable<T> first, IEnumerable<T> second) => first.Concat(second);
    }
}
