using System;
using System.Linq;

namespace Melmenex.Utilities
{
    /// <summary>
    /// Helper for generating Ids for object
    /// </summary>
    public static class IdHelper
    {
        /// <summary>
        /// Join seprate not guid type of Ids
        /// </summary>
        public const string KeyCombinationChar = "_";
        /// <summary>
        /// For sort
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ToIdString(int key) => key.ToString("D10");
        /// <summary>
        /// For sort
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ToIdString(long key) => key.ToString("D19");
        /// <summary>
        /// For no sort
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ToIdString(Guid key) => key.ToString("N");
        /// <summary>
        /// For string
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ToIdString(string key) => key;
        /// <summary>
        /// increment by ticks, so far latest
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ToIdString(DateTimeOffset key) => ToIdString(long.MaxValue - key.UtcTicks);
        /// <summary>
        /// increment by ticks, so far latest
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ToIdString(DateTime key) => ToIdString(long.MaxValue - key.Ticks);
        /// <summary>
        /// Emits the framework text "True" or "False", not padded like the numbers, so in a
        /// combined key these sort as plain text with "False" before "True".
        /// </summary>
        public static string ToIdString(bool key) => key.ToString();
        /// <summary>
        /// Dynamic Generate Id
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="key"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentException"></exception>
        public static string ToIdString<T>(T key)
        {
            // Fails before the type switch, so null strings and null nullable Guids are rejected
            // here rather than mapped to an empty segment.
            if (key == null)
                throw new ArgumentNullException(nameof(key));

            // Dispatch is on the static type T, not the runtime type, so a value passed as object
            // falls to the last arm and throws even if it holds an int. The dynamic casts unbox
            // the value back to the concrete overload. Enums use their member name, so keys change
            // if a member is renamed and do not sort by numeric value.
            return typeof(T) switch
            {
                var t when t == typeof(int) => ToIdString((int)(dynamic)key),
                var t when t == typeof(long) => ToIdString((long)(dynamic)key),
                var t when t == typeof(Guid?) => ToIdString((Guid)(dynamic)key),
                var t when t == typeof(Guid) => ToIdString((Guid)(dynamic)key),
                var t when t == typeof(DateTimeOffset) => ToIdString((DateTimeOffset)(dynamic)key),
                var t when t == typeof(DateTime) => ToIdString((DateTime)(dynamic)key),
                var t when t == typeof(string) => ToIdString((string)(dynamic)key),
                var t when t == typeof(bool) => ToIdString((bool)(dynamic)key),
                var _ when typeof(T).IsEnum => ToIdString(key.ToString()),
                var t => throw new ArgumentException($"Type Not Support:{t}")
            };
        }

        /// <summary>
        /// Combine 2 key to one Id
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <param name="key1"></param>
        /// <param name="key2"></param>
        /// <returns></returns>
        public static string ToIdString<T1, T2>(T1 key1, T2 key2) => ToIdString(ToIdString(key1),
            ToIdString(key2));
        /// <summary>
        /// Combine 3 key to one Id
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <typeparam name="T3"></typeparam>
        /// <param name="key1"></param>
        /// <param name="key2"></param>
        /// <param name="key3"></param>
        /// <returns></returns>
        public static string ToIdString<T1, T2, T3>(T1 key1, T2 key2, T3 key3) => ToIdString(ToIdString(key1),
            ToIdString(key2),
            ToIdString(key3));
        /// <summary>
        /// Combine 4 key to one Id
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
        public static string ToIdString<T1, T2, T3, T4>(T1 key1, T2 key2, T3 key3, T4 key4) => ToIdString(
            ToIdString(key1),
            ToIdString(key2),
            ToIdString(key3),
            ToIdString(key4));
        /// <summary>
        /// Combine 5 key to one Id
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
        public static string ToIdString<T1, T2, T3, T4, T5>(T1 key1, T2 key2, T3 key3, T4 key4,
            T5 key5) =>
            ToIdString(ToIdString(key1), ToIdString(key2), ToIdString(key3), ToIdString(key4),
                ToIdString(key5));
        /// <summary>
        /// Combine 6 key to one Id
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
        public static string ToIdString<T1, T2, T3, T4, T5, T6>(T1 key1, T2 key2, T3 key3, T4 key4,
            T5 key5,
            T6 key6) =>
            ToIdString(ToIdString(key1), ToIdString(key2), ToIdString(key3), ToIdString(key4),
                ToIdString(key5),
                ToIdString(key6));
        /// <summary>
        /// Combine Key to one[Not Recomended, because can't control the string length]
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public static string ToIdString(params string[] keys) => string.Join(KeyCombinationChar, keys);
    }
}
