/*
 * An AutoMapper member resolver that maps a nullable DateTimeOffset by passing the source value
 * and the time zone id given at construction to ConvertUserLocalTime.
 */
using AutoMapper;
using Melmenex.Utilities;
using System;

namespace Melmenex.Framework
{
	public class NullableDateTimeResolver<TSource, TDestination> : IMemberValueResolver<TSource, TDestination, DateTimeOffset?, DateTimeOffset?>
	{
		private readonly string _timeZoneId;

		public NullableDateTimeResolver(string timeZoneId)
		{
			_timeZoneId = timeZoneId;
		}

		public DateTimeOffset? Resolve(TSource s, TDestination d, DateTimeOffset? source, DateTimeOffset? dest, ResolutionContext context)
		{
			// The incoming destination value is ignored, so the result depends only on the source
			// value and the stored time zone id.
			dest = source.ConvertUserLocalTime(_timeZoneId);
			return dest;
		}
	}
}
