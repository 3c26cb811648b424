using System;

namespace Melmenex.Utilities
{
    /// <summary>
    /// Timestamps, and times moved into a user's time zone (used by the mapping resolvers).
    /// </summary>
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Unix time in milliseconds.
        /// </summary>
        public static long ToTimestamp(this DateTime value) => new DateTimeOffset(value).ToUnixTimeMilliseconds();

        public static DateTimeOffset ConvertUserLocalTime(this DateTimeOffset value, string timeZoneId)
            => TimeZoneInfo.ConvertTime(value, TimeZoneInfo.FindSystemTimeZoneById(timeZoneId));

        public static DateTimeOffset? ConvertUserLocalTime(this DateTimeOffset? value, string timeZoneId)
            => value?.ConvertUserLocalTime(timeZoneId);
    }
}
