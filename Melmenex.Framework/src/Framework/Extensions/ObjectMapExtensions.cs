using AutoMapper;
using Melmenex.Framework.Dto;
using System;
using System.Collections.Generic;

namespace Melmenex.Framework.Extensions
{
    /// <summary>
    /// Object Map extension
    /// </summary>
    public static class ObjectMapExtensions
    {
        #region exntesion methods

        /// <summary>
        /// Execute a mapping from the source object to a new destination object.
        /// The source type is inferred from the source object.
        /// </summary>
        /// <typeparam name="TSource">Source type to use, regardless of the runtime type</typeparam>
        /// <typeparam name="TDestination">Destination type</typeparam>
        /// <param name="mapper">the current mapper</param>
        /// <param name="source">Source object to map from</param>
        /// <returns>Mapped destination object</returns>
        public static TDestination ObjectMapTo<TSource, TDestination>(this IMapper mapper, TSource source)
        {
            // The factory lets AutoMapper build the two date resolvers per call with no container;
            // with this overload both get a null time zone id.
            var dest = mapper.Map<TDestination>(source, opts =>
            {
                opts.ConstructServicesUsing(t =>
                {
                    if (t == typeof(DateTimeResolver<TSource, TDestination>))
                    {
                        return new DateTimeResolver<TSource, TDestination>(null);
                    }
                    else if (t == typeof(NullableDateTimeResolver<TSource, TDestination>))
                    {
                        return new NullableDateTimeResolver<TSource, TDestination>(null);
                    }
                    else
                    {
                        // Any other requested service type gets null, so mappings that need
                        // resolvers or converters beyond the two date resolvers cannot be built
                        // here.
                        return null;
                    }
                });
            });
            return dest;
        }

        /// <summary>
        /// Execute a mapping from the source object to a new destination object.
        /// The source type is inferred from the source object.
        /// </summary>
        /// <typeparam name="TSource">Source type to use, regardless of the runtime type</typeparam>
        /// <typeparam name="TDestination">Destination type</typeparam>
        /// <param name="mapper">the current mapper</param>
        /// <param name="source">Source object to map from</param>
        /// <param name="timeZoneId">time zone id</param>
        /// <returns>Mapped destination object</returns>
        public static TDestination ObjectMapTo<TSource, TDestination>(this IMapper mapper, TSource source, string timeZoneId)
        {
            // Same as the overload above, except the caller's time zone id is passed to each date
            // resolver built for this one mapping call.
            var dest = mapper.Map<TDestination>(source, opts =>
                {
                    opts.ConstructServicesUsing(t =>
                    {
                        if (t == typeof(DateTimeResolver<TSource, TDestination>))
                        {
                            return new DateTimeResolver<TSource, TDestination>(timeZoneId);
                        }
                        else if (t == typeof(NullableDateTimeResolver<TSource, TDestination>))
                        {
                            return new NullableDateTimeResolver<TSource, TDestination>(timeZoneId);
                        }
                        else
                        {
                            return null;
                        }
                    });
                });
            return dest;
        }

        /// <summary>
        /// Execute a mapping from the source object to a new destination object.
        /// The source type is inferred from the source object.
        /// </summary>
        /// <typeparam name="TSource">Source type to use, regardless of the runtime type</typeparam>
        /// <typeparam name="TDestination">Destination type</typeparam>
        /// <param name="mapper">the current mapper</param>
        /// <param name="source">Source object to map from</param>
        /// <param name="companyId">company id</param>
        /// <param name="departmentId">department id</param>
        /// <param name="timeZoneId">time zone id</param>
        /// <returns>Mapped destination object</returns>
        public static TDestination ObjectMapTo<TSource, TDestination>(this IMapper mapper, TSource source, Guid companyId,
                                                    Guid departmentId, string timeZoneId)
        {
            // companyId and departmentId are accepted but never passed to the resolvers; only
            // timeZoneId reaches them.
            var dest = mapper.Map<TDestination>(source, opts =>
            {
                opts.ConstructServicesUsing(t =>
                {
                    if (t == typeof(DateTimeResolver<TSource, TDestination>))
                    {
                        return new DateTimeResolver<TSource, TDestination>(timeZoneId);
                    }
                    else if (t == typeof(NullableDateTimeResolver<TSource, TDestination>))
                    {
                        return new NullableDateTimeResolver<TSource, TDestination>(timeZoneId);
                    }
                    else
                    {
                        return null;
                    }
                });
            });
            return dest;
        }

        /// <summary>
        /// Execute a mapping from the source object to a new destination object.
        /// The source type is inferred from the source object.
        /// </summary>
        /// <typeparam name="TSource">Source type to use, regardless of the runtime type</typeparam>
        /// <typeparam name="TDestination">Destination type</typeparam>
        /// <param name="mapper">the current mapper</param>
        /// <param name="source">Source object to map from</param>
        /// <param name="timeZoneId">time zone id</param>
        /// <returns>Mapped destination object</returns>
        public static IList<TDestination> ObjectMapTo<TSource, TDestination>(this IMapper mapper, IList<TSource> source, string timeZoneId)
        {
            // The resolvers are keyed on the element types TSource and TDestination, so each list
            // element is mapped with the same time zone id.
            var dest = mapper.Map<IList<TDestination>>(source, opts =>
            {
                opts.ConstructServicesUsing(t =>
                {
                    if (t == typeof(DateTimeResolver<TSource, TDestination>))
                    {
                        return new DateTimeResolver<TSource, TDestination>(timeZoneId);
                    }
                    else if (t == typeof(NullableDateTimeResolver<TSource, TDestination>))
                    {
                        return new NullableDateTimeResolver<TSource, TDestination>(timeZoneId);
                    }
                    else
                    {
                        return null;
                    }
                });
            });
            return dest;
        }

        /// <summary>
        /// Execute a mapping from the source object to a new destination object.
        /// The source type is inferred from the source object.
        /// </summary>
        /// <typeparam name="TSource">Source type to use, regardless of the runtime type</typeparam>
        /// <typeparam name="TDestination">Destination type</typeparam>
        /// <param name="mapper">the current mapper</param>
        /// <param name="source">Source object to map from</param>
        /// <param name="companyId">company id</param>
        /// <param name="departmentId">department id</param>
        /// <param name="timeZoneId">time zone id</param>
        /// <returns>Mapped destination object</returns>
        public static IList<TDestination> ObjectMapTo<TSource, TDestination>(this IMapper mapper, IList<TSource> source, Guid companyId,
                                                    Guid departmentId, string timeZoneId)
        {
            // As with the single-object form, companyId and departmentId do not take part in this
            // mapping.
            var dest = mapper.Map<IList<TDestination>>(source, opts =>
            {
                opts.ConstructServicesUsing(t =>
                {
                    if (t == typeof(DateTimeResolver<TSource, TDestination>))
                    {
                        return new DateTimeResolver<TSource, TDestination>(timeZoneId);
                    }
                    else if (t == typeof(NullableDateTimeResolver<TSource, TDestination>))
                    {
                        return new NullableDateTimeResolver<TSource, TDestination>(timeZoneId);
                    }
                    else
                    {
                        return null;
                    }
                });
            });
            return dest;
        }

        #endregion exntesion methods
    }
}
