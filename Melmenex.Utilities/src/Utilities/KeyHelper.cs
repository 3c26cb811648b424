using System;
using System.Linq;

namespace Melmenex.Utilities
{
    /// <summary>
    /// [打算用KeyHelper替代原来的IdHelper] Helper for generating Ids for object
    /// </summary>
    public static class KeyHelper
    {
        /// <summary>
        /// Join seprate not guid type of Ids
        /// </summary>
        public const string KeyCombinationChar = "-";
        /// <summary>
        /// For sort
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ToKey(int key) => key.ToString("D10");
        /// <summary>
        /// For sort
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ToKey(long key) => key.ToString("D19");
        /// <summary>
        /// For no sort
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ToKey(Guid key) => key.ToString("N");
        /// <summary>
        /// For string
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ToKey(string key) => key;
        /// <summary>
        /// increment by ticks, so far latest
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ToKey(DateTimeOffset key) => ToKey(long.MaxValue - key.UtcTicks);
        /// <summary>
        /// increment by ticks, so far latest
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ToKey(DateTime key) => ToKey(long.MaxValue - key.Ticks);
        /// <summary>
        /// Emits the framework text "True" or "False", not padded like the numbers, so these sort
        /// as plain text with "False" before "True".
        /// </summary>
        public static string ToKey(bool key) => key.ToString();
        /// <summary>
        /// Dynamic Generate Id
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="key"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentException"></exception>
        public static string ToKey<T>(T key)
        {
            // Fails before the type switch, so null strings and null nullable Guids are rejected
            // here rather than mapped to an empty segment.
            if (key == null)
                throw new ArgumentNullException(nameof(key));

            // Dispatch is on the static type T, not the runtime type, so a value passed as object
            // falls to the last arm and throws. The dynamic casts unbox the value back to the
            // concrete overload. Enums use their member name, so keys change if a member is
            // renamed and do not sort by numeric value.
            return typeof(T) switch
            {
                var t when t == typeof(int) => ToKey((int)(dynamic)key),
                var t when t == typeof(long) => ToKey((long)(dynamic)key),
                var t when t == typeof(Guid?) => ToKey((Guid)(dynamic)key),
                var t when t == typeof(Guid) => ToKey((Guid)(dynamic)key),
                var t when t == typeof(DateTimeOffset) => ToKey((DateTimeOffset)(dynamic)key),
                var t when t == typeof(DateTime) => ToKey((DateTime)(dynamic)key),
                var t when t == typeof(string) => ToKey((string)(dynamic)key),
                var t when t == typeof(bool) => ToKey((bool)(dynamic)key),
                var _ when typeof(T).IsEnum => ToKey(key.ToString()),
                var t => throw new ArgumentException($"Type Not Support:{t}")
            };
        }

        /// <summary>
        /// Combine 2 key to one key
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <param name="key1"></param>
        /// <param name="key2"></param>
        /// <returns></returns>
        public static string ToKey<T1, T2>(T1 key1, T2 key2) => ToKey(ToKey(key1),
            ToKey(key2));
        /// <summary>
        /// Combine 3 key to one key
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <typeparam name="T3"></typeparam>
        /// <param name="key1"></param>
        /// <param name="key2"></param>
        /// <param name="key3"></param>
        /// <returns></returns>
        public static string ToKey<T1, T2, T3>(T1 key1, T2 key2, T3 key3) => ToKey(ToKey(key1),
            ToKey(key2),
            ToKey(key3));
        /// <summary>
        /// Combine 4 key to one key
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <typeparam name="T3"></typeparam>
        /// <typeparam name="T4"></typeparam>
        /// <param name="key1"></param>
        /// <param name="key2"></param>
        /// <param name="key3"></param>
        /// <param name="key4"></param>
        /// <returns></returns>
        public static string ToKey<T1, T2, T3, T4>(T1 key1, T2 key2, T3 key3, T4 key4) => ToKey(
            ToKey(key1),
            ToKey(key2),
            ToKey(key3),
            ToKey(key4));
        /// <summary>
        /// Combine 5 key to one key
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <typeparam name="T3"></typeparam>
        /// <typeparam name="T4"></typeparam>
        /// <typeparam name="T5"></typeparam>
        /// <param name="key1"></param>
        /// <param name="key2"></param>
        /// <param name="key3"></param>
        /// <param name="key4"></param>
        /// <param name="key5"></param>
        /// <returns></returns>
        public static string ToKey<T1, T2, T3, T4, T5>(T1 key1, T2 key2, T3 key3, T4 key4,
            T5 key5) =>
            ToKey(ToKey(key1), ToKey(key2), ToKey(key3), ToKey(key4),
                ToKey(key5));
        /// <summary>
        /// Combine 6 key to one key
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <typeparam name="T3"></typeparam>
        /// <typeparam name="T4"></typeparam>
        /// <typeparam name="T5"></typeparam>
        /// <typeparam name="T6"></typeparam>
        /// <param name="key1"></param>
        /// <param name="key2"></param>
        /// <param name="key3"></param>
        /// <param name="key4"></param>
        /// <param name="key5"></param>
        /// <param name="key6"></param>
        /// <returns></returns>
        public static string ToKey<T1, T2, T3, T4, T5, T6>(T1 key1, T2 key2, T3 key3, T4 key4,
            T5 key5,
            T6 key6) =>
            ToKey(ToKey(key1), ToKey(key2), ToKey(key3), ToKey(key4),
                ToKey(key5),
                ToKey(key6));
        /// <summary>
        /// Combine Key to one[Not Recomended, because can't control the string length]
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public static string ToKey(params string[] keys) => string.Join(KeyCombinationChar, keys);
    }
}
