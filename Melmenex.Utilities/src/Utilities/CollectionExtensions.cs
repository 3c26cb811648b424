using System;
using System.Collections.Generic;
using System.Linq;

namespace Melmenex.Utilities
{
    /// <summary>
    /// Null-safe checks whether a collection holds items.
    /// </summary>
    public static class CollectionExtensions
    {
        public static bool HasItem<T>(this IEnumerable<T> source) => source != null && source.Any();

        /// <summary>
        /// Hands out the items that match; true when there is one or more.
        /// </summary>
        public static bool HasItem<T>(this IEnumerable<T> source, Func<T, bool> predicate, out List<T> items)
        {
            items = source?.Where(predicate).ToList() ?? new List<T>();
            return items.Count > 0;
        }
    }
}
