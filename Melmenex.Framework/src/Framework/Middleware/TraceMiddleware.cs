/*
 * Makes sure every request has a trace id in HttpContext.Items under "trace-id", available to
 * anything later in the pipeline. The id comes from the incoming "trace-id" header when present.
 * Otherwise it is a new GUID formatted as 32 hex digits without hyphens.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using System;
using System.Threading.Tasks;

namespace Melmenex.Framework.Middleware
{
    internal class TraceMiddleware
    {
        private readonly RequestDelegate next;

        public TraceMiddleware(RequestDelegate next)
        {
            this.next = next ?? throw new ArgumentNullException(nameof(next));
        }

        public async Task InvokeAsync(HttpContext context)
        {
            InitTraceId(context);
            await next(context);
        }

        private void InitTraceId(HttpContext httpContext)
        {
            if (httpContext == null)
            {
                throw new ArgumentNullException(nameof(httpContext));
            }
            var traceId = httpContext.Request.Headers["trace-id"];
            if (!string.IsNullOrEmpty(traceId))
            {
                // This stores the header's StringValues, holding every value of a repeated header,
                // whereas the generated branch stores a plain string.
                httpContext.Items["trace-id"] = traceId;
            }
            else
            {
                httpContext.Items["trace-id"] = Guid.NewGuid().ToString("N");
            }
        }
    }

    public static class TraceMiddlewareExtensions
    {
        public static IApplicationBuilder UseTrace(this IApplicationBuilder builder)
        {
            return builder.UseMiddleware<TraceMiddleware>();
        }
    }
}
