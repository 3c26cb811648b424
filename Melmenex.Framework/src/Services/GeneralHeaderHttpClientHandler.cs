/*
 * Outgoing HTTP message handler that copies the current request's trace id and the thread's
 * culture onto each outbound request, replacing any existing values. Without a current HttpContext
 * the request passes through unchanged.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Http;

namespace Melmenex.Services
{
    public class GeneralHeaderHttpClientHandler : DelegatingHandler
    {
        private readonly IHttpContextAccessor _accessor;

        public GeneralHeaderHttpClientHandler(IHttpContextAccessor accessor)
        {
            _accessor = accessor;
        }

        /// <inheritdoc />
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var HttpContext = _accessor?.HttpContext;
            if(HttpContext!=null)
            {
                // Taken from Items, not from incoming headers, so it must have been stored there
                // earlier in the pipeline.
                var traceId = HttpContext.Items[ContextKeys.TraceIdKey];
                //加入TraceId
                if (request.Headers.Contains(ContextKeys.TraceIdKey))
                {
                    // Removed first because Add would append a second value instead of
                    // overwriting.
                    request.Headers.Remove(ContextKeys.TraceIdKey);
                }
                request.Headers.Add(ContextKeys.TraceIdKey, traceId?.ToString());

                //加入语言
                if (request.Headers.Contains("Accept-Language"))
                {
                    request.Headers.Remove("Accept-Language");
                }
                // UI culture is preferred over the thread culture, e.g. a zh-CN UI culture sends
                // Accept-Language: zh-CN.
                var cultureName = System.Threading.Thread.CurrentThread.CurrentUICulture?.Name ?? System.Threading.Thread.CurrentThread.CurrentCulture?.Name;
                request.Headers.Add("Accept-Language", cultureName);
            }

            return await base.SendAsync(request, cancellationToken);
        }
    }
}
