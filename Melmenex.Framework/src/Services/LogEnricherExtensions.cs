/*
 * Builds the process-wide Serilog logger from configuration. InitLogConfig reads the service name,
 * environment and file limits, and registers LogEnricher through WithHttpContextInfo. It sends
 * events to the console and to a size-rolled file, dropping framework templates from both. It
 * replaces Log.Logger, so it belongs at startup, before code that logs through the static logger.
 */
using System;
using System.IO;

using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;

using Serilog;
using Serilog.Configuration;
using Serilog.Events;


namespace Melmenex.Services
{
    public static class LogEnricherExtensions
    {
        /// <summary>
        /// Each call creates its own enricher over a default HttpContextAccessor.
        /// </summary>
        public static LoggerConfiguration WithHttpContextInfo(this LoggerEnrichmentConfiguration enrich, string serviceName, string environment)
        {
            if (enrich == null)
            {
                throw new ArgumentNullException(nameof(enrich));
            }
            return enrich.With(
                new LogEnricher(serviceName, environment)
                );
        }

        /// <summary>
        /// 日志配置初始化
        /// </summary>
        /// <param name="builder"></param>
        /// <param name="configuration"></param>
        public static void InitLogConfig(this IApplicationBuilder builder, IConfiguration configuration)
        {
            var serviceName = configuration.GetValue<string>(LogConstants.ServiceNameKey); //获取服务名称
            var environment = configuration.GetValue<string>(LogConstants.EnvironmentKey); //获取部署环境

            // A missing or blank service name stops startup; a missing environment just becomes
            // empty.
            if (string.IsNullOrWhiteSpace(serviceName))
            {
                throw new Exception($"The {LogConstants.ServiceNameKey} parameter needs to be configured in the configuration file");
            }
            if (string.IsNullOrWhiteSpace(environment))
            {
                environment = string.Empty;
            }

            // Missing or non-positive limits fall back to 20 MB per file and 10 retained files.
            var fileSizeLimitMegas = configuration.GetValue<long>(LogConstants.FileSizeLimitMegas);
            var retainedFileCountLimit = configuration.GetValue<int>(LogConstants.RetainedFileCountLimit);
            if (fileSizeLimitMegas <= 0)
            {
                fileSizeLimitMegas = 20;
            }
            if (retainedFileCountLimit <= 0)
            {
                retainedFileCountLimit = 10;
            }
            // Debug and above is logged, but sources under the listed namespaces need Warning or
            // above. Service name and environment are lowercased before the enricher gets them.
            LoggerConfiguration loggerConfiguration = new LoggerConfiguration().MinimumLevel.Debug()
                //这几行主要是将微软自带的一些过多输出给去掉
                .MinimumLevel.Override("Microsoft", LogEventLevel.Warning)
                .MinimumLevel.Override("Microsoft.AspNetCore.SignalR",LogEventLevel.Warning)
                .MinimumLevel.Override("Microsoft.AspNetCore", LogEventLevel.Warning)
                .MinimumLevel.Override("Elastic.Apm", LogEventLevel.Warning)
                .MinimumLevel.Override("Grpc", LogEventLevel.Warning)
                .Enrich.FromLogContext()
                .Enrich.WithHttpContextInfo(serviceName.ToLower(), environment.ToLower())  //添加一些是日志的属性
                .WriteTo.Console(LogEventLevel.Verbose, LogConstants.ConsoleTemplate)        //输出到控制台
                .Filter.ByIncludingOnly(ev =>
                {
                    // Filters set on the logger apply to every sink, so excluded templates reach
                    // neither the console nor the file, even though the console is added first.
                    if (LogConstants.ExcludeLogTemplate.Contains(ev.MessageTemplate.Text))
                    {
                        return false;
                    }
                    return true;
                })
                //输出到文件，超过大小限制时滚动到新文件
                .WriteTo.File(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logs", LogConstants.DefaultFileName), LogEventLevel.Verbose, LogConstants.ElkTemplate, fileSizeLimitBytes: fileSizeLimitMegas << 20, rollOnFileSizeLimit: true, shared: true, retainedFileCountLimit: retainedFileCountLimit);

            Log.Logger = loggerConfiguration.CreateLogger();
            Log.Logger.Information("InitLogConfig");
        }
    }
}
