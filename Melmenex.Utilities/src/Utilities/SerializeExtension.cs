using Newtonsoft.Json;

namespace Melmenex.Utilities
{
    /// <summary>
    /// JSON text of objects and objects of JSON text.
    /// </summary>
    public static class SerializeExtension
    {
        public static string SerializeObject(this object value) => JsonConvert.SerializeObject(value);

        /// <summary>
        /// Leaves out members whose value is null.
        /// </summary>
        public static string SerializeObjectByIgnore(this object value)
            => JsonConvert.SerializeObject(value, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });

        /// <summary>
        /// Null or empty text gives the type's default.
        /// </summary>
        public static T DeserializeObject<T>(this string value)
            => string.IsNullOrEmpty(value) ? default : JsonConvert.DeserializeObject<T>(value);
    }
}
