/*
 * Runs a service call inside a controller action and turns its result into an IActionResult. Any
 * exception is passed to an optional onError callback, whose result becomes the response. The
 * controller parameter only makes these extension methods; neither method reads it. The first
 * overload always wraps the result in an ObjectResult, and the second lets httpWrapper build the
 * response.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Melmenex.Framework.Extensions
{
    public static class ControllerBaseExtensions
    {
        public static async Task<IActionResult> DoWithAsync<TServiceResult>(this ControllerBase controller, Func<CancellationToken, Task<TServiceResult>> onExecute, Func<Exception, IActionResult> onError, CancellationToken token)
        {
            try
            {
                var requestResult = await onExecute(token);

                // The ObjectResult has no status code set, so a normal result is sent as 200,
                // including a null result.
                return new ObjectResult(requestResult);
            }
            catch (Exception ex)
            {
                if (onError != null)
                {
                    return onError.Invoke(ex);
                }
                else
                {
                    // Without an onError handler, the bare throw rethrows the original exception
                    // with its stack trace intact.
                    throw;
                }
            }
        }

        public static async Task<IActionResult> DoWithAsync<TServiceResult>(this ControllerBase controller, Func<CancellationToken, Task<TServiceResult>> onExecute, Func<TServiceResult, IActionResult> httpWrapper, Func<Exception, IActionResult> onError, CancellationToken token)
        {
            try
            {
                if (httpWrapper == null)
                {
                    // A null httpWrapper falls back to the same ObjectResult wrapping as the first
                    // overload.
                    return new ObjectResult(await onExecute(token));
                }
                else
                {
                    // httpWrapper runs inside the try, so an exception thrown by the wrapper
                    // itself also goes to onError.
                    return httpWrapper.Invoke(await onExecute(token));
                }


            }
            catch (Exception ex)
            {
                if (onError != null)
                {
                    return onError.Invoke(ex);
                }
                else
                {
                    throw;
                }
            }
        }
    }
}
