// Stand-in for the IDE platform: collection helpers of the utilities library.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace PELTELOR.ElreVia.Utilities
{
    public static class CollectionExtensions
    {
        public static LList<T> ToLList<T>(this IEnumerable<T> items) => new LList<T>(items);

        /// <summary>The items of both, in order; a null sequence counts as empty.</summary>
        public static IEnumerable<T> ConcatNullable<T>(this IEnumerable<T> first, IEnumerable<T> second) => System.Linq.Enumerable.Concat(first ?? new T[0], second ?? new T[0]);

        public static T[] ToArr<T>(this IEnumerable<T> items) => System.Linq.Enumerable.ToArray(items);

        /// <summary>A read-only list of the items of the list, seen as their base type.</summary>
        public static IList<TBase> ToReadonlyList<TBase, T>(this IList<T> list) where T : TBase
        {
            List<TBase> items = new List<TBase>(list.Count);
            foreach (T item in list)
            {
                items.Add(item);
            }
            return new ReadOnlyCollection<TBase>(items);
        }

        /// <summary>Adds the items at the end of the list.</summary>
        public static void AddRange<T>(this IList<T> list, IEnumerable<T> items)
        {
            foreach (T item in items)
            {
                list.Add(item);
            }
        }
    }
}
