using System;

namespace Melmenex.Utilities
{
    /// <summary>
    /// Checks and conversions of strings and ids.
    /// </summary>
    public static class StringHelper
    {
        public static bool IsNullOrWhiteSpace(this string value) => string.IsNullOrWhiteSpace(value);

        public static bool IsNullOrEmpty(this string value) => string.IsNullOrEmpty(value);

        public static bool IsNullOrEmpty(this Guid? value) => value == null || value == Guid.Empty;

        /// <summary>
        /// A blank string gives Guid.Empty; a malformed one throws.
        /// </summary>
        public static Guid ToGuid(this string value) => string.IsNullOrWhiteSpace(value) ? Guid.Empty : Guid.Parse(value);
    }
}
