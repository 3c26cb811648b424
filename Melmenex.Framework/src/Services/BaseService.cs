/*
 * Abstract service base whose logger is created on first use from a factory that derived classes
 * assign, then cached.
 */
using System.Net.Http;

using AutoMapper;

using Microsoft.Extensions.Logging;

namespace Melmenex.Services
{
    public abstract class BaseService
    {
        private ILogger logger;

        public BaseService()
        {

        }

        public ILogger Logger => logger ??= LoggerFactory?.CreateLogger(GetType());

        public ILoggerFactory LoggerFactory {  get; protected set; }
    }
}
