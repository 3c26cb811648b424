/*
 * AutoMapper member resolver that maps a DateTimeOffset member by passing the source value through
 * ConvertUserLocalTime with the time zone id fixed at construction.
 */
using System;
using AutoMapper;
using Melmenex.Utilities;

namespace Melmenex.Framework
{
    public class DateTimeResolver<TSource, TDestination> : IMemberValueResolver<TSource, TDestination,
        DateTimeOffset, DateTimeOffset>
    {
        private readonly string _timeZoneId;

        public DateTimeResolver(string timeZoneId)
        {
            _timeZoneId = timeZoneId;
        }

        public DateTimeOffset Resolve(TSource s, TDestination d, DateTimeOffset source,
            DateTimeOffset dest,
            ResolutionContext context)
        {
            // The incoming destination value is discarded, so the result depends only on the
            // source value and the stored zone id.
            dest = source.ConvertUserLocalTime(_timeZoneId);
            return dest;
        }
    }
}
