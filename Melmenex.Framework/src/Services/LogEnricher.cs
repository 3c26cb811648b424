/*
 * Adds log type, caller location, trace id, service name and environment to each Serilog event.
 * Enrich first checks for a current HTTP request. Inside one, only business events get a
 * RequestPath, and the trace id comes from the request's items. Outside one, every event gets a
 * RequestPath and "-" as its trace id. Properties are added only when absent, so values already on
 * the event are kept.
 */
using Microsoft.AspNetCore.Http;
using Serilog.Core;
using Serilog.Events;
using System;
using System.Diagnostics;
using System.Reflection;
using System.Linq;
using Microsoft.Extensions.Logging;

namespace Melmenex.Services
{
    /// <summary>
    /// HttpContext日志扩展信息
    /// </summary>
    public class LogEnricher : ILogEventEnricher
    {
        /// <summary>
        /// Reads the request of the calling flow at the moment each event is enriched, not at
        /// construction.
        /// </summary>
        private readonly IHttpContextAccessor _contextAccessor;
        private string _serviceName;
        private string _environment;
        /// <summary>
        /// A new HttpContextAccessor still sees the current request, because the accessor reads
        /// ambient async-local state rather than per-instance state.
        /// </summary>
        public LogEnricher(string serviceName, string environment) : this(serviceName, environment,new HttpContextAccessor())
        {
            _serviceName = serviceName;
            _environment = environment;
        }
        public LogEnricher(string serviceName, string environment, IHttpContextAccessor contextAccessor)
        {
            _serviceName = serviceName;
            _environment = environment;
            _contextAccessor = contextAccessor;
        }
        public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
        {
            HttpContext httpContext = _contextAccessor.HttpContext;
            if (httpContext != null)
            {
                if (InitLogPropertyLogType(logEvent, propertyFactory) == LogConstants.LogTypeBusiness)
                {
                    InitLogPropertyRequestPath(logEvent, propertyFactory);
                } 
                // Runs for every event inside a request, whatever its type.
                logEvent.AddPropertyIfAbsent(propertyFactory.CreateProperty(LogConstants.LogPropertyTraceId, GetTraceId(httpContext)));
            }
            else
            {
                InitLogPropertyLogType(logEvent, propertyFactory);
                InitLogPropertyRequestPath(logEvent, propertyFactory);
                logEvent.AddPropertyIfAbsent(propertyFactory.CreateProperty(LogConstants.LogPropertyTraceId, "-"));
            }
            logEvent.AddPropertyIfAbsent(propertyFactory.CreateProperty(LogConstants.LogPropertyServiceName, _serviceName));
            logEvent.AddPropertyIfAbsent(propertyFactory.CreateProperty(LogConstants.LogPropertyEnvironment, _environment));
        }

        /// <summary>
        /// Returns null when no "trace-id" item was stored for the request, so the property then
        /// holds a null value instead of "-".
        /// </summary>
        private string GetTraceId(HttpContext httpContext)
        {
            if (httpContext == null)
            {
                throw new ArgumentNullException(nameof(httpContext));
            }

            return httpContext.Items["trace-id"]?.ToString();
        }
         
        /// <summary>
        /// 获取调用来源
        /// </summary>
        /// <param name="logEvent"></param>
        /// <param name="propertyFactory"></param>
        void InitLogPropertyRequestPath(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
        {
            // For Error and above, walks the stack from the fourth frame, past this method and
            // Enrich, up to frame 99. It records the first method outside Serilog and the logging
            // abstractions assembly, for example "Shop.OrderService.Place(System.Guid,
            // System.Int32)".
            bool getFromStack = false;
            if (logEvent.Level >= LogEventLevel.Error)
            {
                int index = 3;
                while (index < 100)
                {
                    var trace = new StackFrame(index);   //创建StackFrame对象
                    // A frame without a method means the stack has run out.
                    if (!trace.HasMethod())
                    {
                        break;
                    }
                    var method = trace.GetMethod();
                    var asmbly = method.DeclaringType.Assembly;
                    if (!method.DeclaringType.FullName.Contains("Serilog") && method.DeclaringType.Assembly != typeof(Microsoft.Extensions.Logging.ILogger).Assembly)
                    {
                        string requestPath = method.DeclaringType.FullName + "." + method.Name + "(" +
                                                string.Join(", ", method.GetParameters().Select(pi => pi.ParameterType.FullName)) + ")";
                        logEvent.AddPropertyIfAbsent(new LogEventProperty(LogConstants.LogPropertyRequestPath, new ScalarValue(requestPath)));
                        getFromStack = true;
                        break;
                    }
                    index++;

                }
            }
            // Otherwise falls back to SourceContext, then ActionName, stored as the value's
            // rendered text, which for a string includes its quotes; with neither, it stores an
            // empty string.
            if (!getFromStack)
            {
                LogEventPropertyValue actionName;
                logEvent.Properties.TryGetValue(LogConstants.LogPropertySourceContext, out actionName);
                if (actionName == null)
                {
                    logEvent.Properties.TryGetValue(LogConstants.LogPropertyActionName, out actionName);
                }
                logEvent.AddPropertyIfAbsent(propertyFactory.CreateProperty(LogConstants.LogPropertyRequestPath, actionName?.ToString() ?? string.Empty));
            }
        }
        /// <summary>
        /// Template text is compared exactly: "{AccessTemplate}" gives acs, "Executed endpoint
        /// '{EndpointName}'" gives dll, and anything else gives bis. The computed type is returned
        /// even when an existing LogType property was kept.
        /// </summary>
        string InitLogPropertyLogType(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
        {
            string logType;
            if (!LogConstants.ExcludeLogTemplate.Contains(logEvent.MessageTemplate.Text))
            {
                if (logEvent.MessageTemplate.Text == LogConstants.AccessTypeLogTemplate)
                {
                    logType = LogConstants.LogTypeAccess;
                }
                else
                {
                    logType = LogConstants.LogTypeBusiness;
                }
            }
            else
            {
                logType = LogConstants.LogTypeDll;
            }

            logEvent.AddPropertyIfAbsent(propertyFactory.CreateProperty(LogConstants.LogPropertyLogType, logType));
            return logType;
        }
    }
}
