// Stand-in for the IDE platform: small helpers over sequences.
using System;
using System.Collections.Generic;
using System.Linq;

namespace PELTELOR.ElreVia.Utilities
{
    public static class Fun
    {
        /// <summary>The items of the first sequence, then those of the second.</summary>
        public static IEnumerable<T> Join<T>(IEnumerable<T> first, IEnumerable<T> second) => first.Concat(second);

        /// <summary>The items of the sequences one after the other.</summary>
        public static IEnumerable<T> Join<T>(IEnumerable<IEnumerable<T>> sequences) => sequences.SelectMany(s => s);

        public static IEnumerable<T> Tuple<T>(params T[] items) => items;

        /// <summary>The first item that the predicate accepts, or the default.</summary>
        public static T Find<T>(Fun1<T, bool> predicate, IEnumerable<T> items)
        {
            foreach (T item in items)
                if (predicate(item))
                    return item;
            return default(T);
        }

        public static IEnumerable<TResult> Map<T, TResult>(Func<T, TResult> fun, IEnumerable<T> items) => items.Select(fun);

        /// <summary>The items from the last to the first.</summary>
        public static IEnumerable<T> Reversed<T>(this IList<T> items)
        {
            for (int i = items.Count - 1; i >= 0; i--)
                yield return items[i];
        }
    }
}
