/*
 * Writes access log entries for each request, skipping requests to /health. Up to 1024 characters
 * of a JSON request body are captured into a LogModel. The middleware then swaps the response body
 * for a MemoryStream so the response can be inspected after the rest of the pipeline runs. A first
 * entry is logged before the call goes downstream and a second one afterwards. When the status is
 * 400 or higher, or an exception escaped, the second entry also holds the response body and a
 * masked token note, and the buffered body is then copied back to the real response stream.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Melmenex.Services;
using System;
using System.Diagnostics;
using System.IO;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.Extensions.Options;
using Melmenex.Utilities;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Melmenex.Framework
{
    public class LogAccessMiddleware
    {
        private readonly RequestDelegate next;
        private readonly ILogger logger;
        private readonly IHttpContextAccessor accessor;

        public LogAccessMiddleware(RequestDelegate next, IHttpContextAccessor accessor,
            Microsoft.Extensions.Logging.ILogger<LogAccessMiddleware> logger)
        {
            this.next = next ?? throw new ArgumentNullException(nameof(next));
            this.accessor = accessor;
            this.logger = logger;
        }

        public async Task InvokeAsync(HttpContext context)
        {
            // Health requests skip buffering and logging entirely. The match is the exact path
            // ignoring case, so "/Health" is skipped but "/health/live" is still logged.
            if (CheckIsHealthRequest(context))
            {
                await next(context);
                return;
            }

            var config = context.RequestServices.GetService<IConfiguration>();
            var logModel = new LogModel(config, context);

            // This must run before next, because it enables buffering and rewinds the request body
            // so downstream readers still start at byte zero.
            await WriteRequestBodyToLogModel(context, logModel);

            //记录ResponseBody
            var originalResponseStream = context.Response.Body;
            using var ms = new MemoryStream();
            // From here on, downstream writes go to memory; the client receives nothing until the
            // finally block copies ms across.
            context.Response.Body = ms;

            var hasError = false;
            var watch = new Stopwatch();
            try
            {
                // This first entry carries the captured request body text; the message is then
                // cleared so the second entry holds only response-side details.
                SendLog(logModel);

                logModel.SetMessage(string.Empty); // 每次请求前都做一次初始化，防止中间件堆积

                watch.Start();
                await next(context);
                // When next throws, Stop is skipped, and the cost read in finally is the
                // still-running elapsed time.
                watch.Stop();

                logModel.SetResponseCode(context);
            }
            catch (Exception exception)
            {
                hasError = true;
                logModel.AppendMessage(exception.ToString());

                // Rethrowing lets outer handlers still see the exception, while the finally block
                // still logs and restores the response stream.
                throw;
            }
            finally
            {
                //取得ResponseBody
                string body = string.Empty;
                // Response bodies are read only for error statuses or escaped exceptions, so
                // successful responses never enter the log.
                if (context.Response.StatusCode >= 400 || hasError)
                {
                    // Downstream writing left the position at the end, so it must be rewound
                    // before reading.
                    ms.Position = 0;
                    if (ms.Length > 0)
                    {
                        try
                        {
                            // The reader is not disposed, because disposing it would also close
                            // ms, which is still copied to the client below.
                            var responseReader = new StreamReader(ms);
                            body = await responseReader.ReadToEndAsync();
                            logModel.AppendMessage("ResponseBody = " + body);
                        }
                        catch (Exception ex)
                        {
                            logModel.AppendMessage(string.Format("LogAccess Append Additional Excption = {0}", ex));
                        }
                    }
                    else
                    {
                        logModel.AppendMessage("ResponseBody = nothing");
                    }

                    //取得Authorization區段
                    string token = accessor.HttpContext?.Request?.Headers["Authorization"].ToString().Trim().Replace("Bearer ", "");
                    logModel.AppendMessage("access_token = " + (string.IsNullOrEmpty(token) ? token : "***"));
                }

                if (hasError)
                {
                    // When an exception escaped, the entry records 500 whatever status code the
                    // context currently holds.
                    logModel.SetResponseCode(500);
                }
                else
                {
                    logModel.SetResponseCode(context);
                }
                logModel.SetCost(watch.ElapsedMilliseconds);

                // Only escaped exceptions log at error level; a 4xx or 5xx response without an
                // exception logs as information.
                SendLog(logModel, hasError);

                ms.Position = 0;
                // The rewind and copy must come before restoring Body; otherwise the buffered
                // response would never reach the client.
                await ms.CopyToAsync(originalResponseStream);
                context.Response.Body = originalResponseStream;
            }
        }

        /// <summary>
        /// Only a ContentType of exactly "application/json" is matched; a value with a charset
        /// suffix is not logged.
        /// </summary>
        private static async Task WriteRequestBodyToLogModel(HttpContext context, LogModel logModel)
        {
            //記錄RequestBody
            if (context.Request.ContentType == "application/json")
            {
                // A missing Content-Length, as with chunked requests, counts as 0 and skips body
                // logging.
                var contentRequestLength = context.Request.ContentLength.GetValueOrDefault();
                if (contentRequestLength == 0)
                {
                    return;
                }

                try
                {
                    context.Request.EnableBuffering();
                    var requestReader = new StreamReader(context.Request.Body);

                    // The body is capped at 1024 characters. With a Content-Length of 5000, the
                    // buffer holds 1024 and the truncation note is added; with 300, it holds 300
                    // and no note is added.
                    long bufferLength = contentRequestLength > 1024 ? 1024 : contentRequestLength;
                    char[] buffer = new char[bufferLength];
                    await requestReader.ReadAsync(buffer, 0, buffer.Length);

                    logModel.AppendMessage("RequestBody = " + new string(buffer));
                    if (bufferLength < contentRequestLength)
                    {
                        logModel.AppendMessage("Intercept part of the data");
                    }
                }
                catch (Exception ex)
                {
                    logModel.AppendMessage(string.Format("LogAccess Append Additional Excption = {0}", ex));
                }
                finally
                {
                    // The rewind is in finally so downstream binding reads the body from the start
                    // even when the read above failed.
                    context.Request.Body.Position = 0;
                }
            }
        }

        private bool CheckIsHealthRequest(HttpContext context)
        {
            var path = context.Request.Path.Value;
            // A null path gives a non-zero compare result, so it is treated as a normal request.
            return string.Compare(path, "/health", StringComparison.OrdinalIgnoreCase) == 0;
        }

        private void SendLog(LogModel logModel, bool hasError = false)
        {
            // Fields appear in fixed bracket order, with the free-form message unbracketed at the
            // end.
            string accessLog = $"[{logModel.TenantId}] [{logModel.ResourceGroupId}] [{logModel.InstanceId}] [{logModel.Host}] [{logModel.RequestMethod}] [{logModel.RequestPath}] [{logModel.RequestApplicationId}] [{logModel.RequestLength}] [{logModel.RequestClientIP}] [{logModel.ResponseLength}] [{logModel.ResponseCode}] [{logModel.Cost}] {logModel.Message ?? string.Empty}";

            if (hasError)
            {
                // The entry goes in as a single structured argument, so braces inside logged
                // bodies are not parsed as a message template.
                logger.LogError("{AccessTemplate}", accessLog);
            }
            else
            {
                logger.LogInformation("{AccessTemplate}", accessLog);
            }
        }
    }
}

namespace Melmenex.Framework.Middleware
{
    public static class LogAccessMiddlewareExtensions
    {
        /// <summary>
        /// The middleware sees only requests that reach it, so its position in the pipeline decides
        /// what gets logged.
        /// </summary>
        public static IApplicationBuilder UseLogAccess(this IApplicationBuilder builder)
        {
            return builder.UseMiddleware<LogAccessMiddleware>();
        }
    }
}
