/*
 * Holds the configuration keys, output templates, log-type values and event property names shared
 * by the enricher and the logger setup. The enricher compares each event's template text against
 * AccessTypeLogTemplate and ExcludeLogTemplate to pick a LogType value. The property names it
 * writes are the placeholders that ElkTemplate and ConsoleTemplate print.
 */
using System;
namespace Melmenex.Services
{

    public class LogConstants
    {
        /// <summary>
        /// 环境变量环境标识
        /// </summary>
        public const string EnvironmentKey = "ASPNETCORE_ENVIRONMENT";

        /// <summary>
        /// 请求响应头AppId，用于标识日志来源
        /// </summary>
        public const string RequestApplicationIdKey = "client-service";

        /// <summary>
        /// 配置文件中的服务名称标识
        /// </summary>
        public const string ServiceNameKey = "Service:Name";

        /// <summary>
        /// 日志大小
        /// </summary>
        public const string FileSizeLimitMegas = "LogOptions:FileSizeLimitMegas";

        /// <summary>
        /// 保存文件数量
        /// </summary>
        public const string RetainedFileCountLimit = "LogOptions:RetainedFileCountLimit";

        /// <summary>
        /// 日志输出文件的文件名
        /// </summary>
        public const string FileNameKey = "LogOptions:FileName";

        /// <summary>
        /// 日志默认文件名
        /// </summary>
        public const string DefaultFileName = "log.log";

        /// <summary>
        /// 日志模板
        /// </summary>
        public const string ElkTemplate = "[[{LogType}]] [{Timestamp:yyyy-MM-dd HH:mm:ss.fff}] [{Level:w3}] [{Environment}] [{ServiceName}] [{ETraceId}] {Message:lj} {Exception}{NewLine}";
        //
        // Summary:
        //     A message template describing the output format for console sinks.
        //
        // Remarks:
        //     The default is "[{Timestamp:HH:mm:ss} {Level:u3}] {Message:lj}{Exception}{NewLine}".
        public const string ConsoleTemplate = "{Timestamp:yyyy-MM-dd HH:mm:ss.fff} {Level:w3} {ETraceId} {Message:lj} {Exception}{NewLine}";

        /// <summary>
        /// Framework message templates compared by exact text. Matching events are tagged dll by
        /// the enricher and dropped by the logger's filter, so a template that differs by even one
        /// character is kept.
        /// </summary>
        public static readonly string[] ExcludeLogTemplate = new string[] {
            "{HostingRequestStartingLog:l}",
            "{HostingRequestFinishedLog:l}",
            "Executing endpoint '{EndpointName}'",
            "Route matched with {RouteData}. Executing controller action with signature {MethodInfo} on controller {Controller} ({AssemblyName}).",
            "Start processing HTTP request {HttpMethod} {Uri}",
            "Sending HTTP request {HttpMethod} {Uri}",
            "End processing HTTP request after {ElapsedMilliseconds}ms - {StatusCode}",
            "Received HTTP response after {ElapsedMilliseconds}ms - {StatusCode}",
            "Executed action {ActionName} in {ElapsedMilliseconds}ms",
            "Executed endpoint '{EndpointName}'",
            "Executing ObjectResult, writing value of type '{Type}'."
        };

        /// <summary>
        /// Keys for the instance name and the host address.
        /// </summary>
        public const string InstanceIdKey = "POD_NAME";
        public const string HostIpKey = "POD_IP";

        /// <summary>
        /// An event whose template text is exactly this string is classified as an access log.
        /// </summary>
        public const string AccessTypeLogTemplate = "{AccessTemplate}";

        /// <summary>
        /// The three LogType values are access, business and framework; one of them is printed in
        /// double brackets at the start of every ElkTemplate line.
        /// </summary>
        public const string LogTypeAccess = "acs";

        public const string LogTypeBusiness = "bis";

        public const string LogTypeDll = "dll";

        /// <summary>
        /// Event property names; LogType, Environment, ETraceId and ServiceName must match the
        /// placeholders in ElkTemplate for their values to be printed.
        /// </summary>
        public const string LogPropertyLogType = "LogType";

        public const string LogPropertyEnvironment = "Environment";

        public const string LogPropertyTraceId = "ETraceId";

        public const string LogPropertyServiceName = "ServiceName";

        public const string LogPropertyInstanceId = "InstanceId";

        public const string LogPropertyHost = "Host";

        public const string LogPropertyRequestMethod = "RequestMethod";

        public const string LogPropertyRequestPath = "RequestPath";

        /// <summary>
        /// SourceContext and then ActionName are read, in that order, as the fallback for
        /// RequestPath.
        /// </summary>
        public const string LogPropertySourceContext = "SourceContext";

        public const string LogPropertyActionName = "ActionName";
    }
}
