/*
 * Bundles the HTTP context accessor, exception service, logger factory and database options into
 * one object, so a connection such as SqlServerConnection receives these shared services through a
 * single constructor argument.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.Extensions.Logging;
using Melmenex.Framework.Entities;
using Melmenex.Services;

namespace Melmenex.DBService
{
    public class DataCenterContext
    {
        /// <summary>
        /// All four services are stored exactly as given, with no null checks.
        /// </summary>
        public DataCenterContext(IHttpContextAccessor contextAccessor, IExceptionService exceptionService, ILoggerFactory loggerFactory, DatabaseOptions databaseOptions)
        {
            ContextAccessor = contextAccessor;
            ExceptionService = exceptionService;
            LoggerFactory = loggerFactory;
            DatabaseOptions = databaseOptions;
        }

        public IHttpContextAccessor ContextAccessor { get; set; }
        public IExceptionService ExceptionService { get; set; }
        public ILoggerFactory LoggerFactory { get; set; }
        public DatabaseOptions DatabaseOptions { get; set; }
    }
}
