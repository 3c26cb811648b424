/*
 * Wraps an optional inner IRequestHandler for a CefSharp browser. Most callbacks are forwarded to
 * it, with a fixed fallback when it is null. OnBeforeBrowse always applies Helper.IsKosherRequest
 * itself, after first reporting the navigation to a WBIWebBrowser. Without an inner handler,
 * GetAuthCredentials answers proxy challenges from a stored credential. GetResourceRequestHandler
 * always returns null, leaving resource loads to the default handling.
 */
using CefSharp;
using System.Security.Cryptography.X509Certificates;
using System.Net;

namespace PELTELOR.ELREVIA.WebBrowserIntegration
{
    //
    // Summary:
    // This RequestHandler checks the usage of "file://" requests. Because this is kind of security hole,
    // a RequestHandler will be used to check all URL requests.
    public class RequestHandler : IRequestHandler
    {
        /// <summary>
        /// May be null. When present it takes precedence for authentication and decides the
        /// certificate, quota, tab and client certificate callbacks.
        /// </summary>
        private IRequestHandler _requestHandler;
        private IWBIWebBrowser2 _browser;
        /// <summary>
        /// Proxy credential; may be null, and then proxy challenges are refused unless an inner
        /// handler answers them.
        /// </summary>
        private NetworkCredential _credential;

        public RequestHandler(IRequestHandler requestHandler, IWBIWebBrowser2 browser, NetworkCredential credential)
        {
            _requestHandler = requestHandler;
            _browser = browser;
            _credential = credential;
        }

        public bool GetAuthCredentials(IWebBrowser chromiumWebBrowser, IBrowser browser, string originUrl, bool isProxy, string host, int port, string realm, string scheme, IAuthCallback callback)
        {
            if (_requestHandler != null)
            {
                return _requestHandler.GetAuthCredentials(chromiumWebBrowser, browser, originUrl, isProxy, host, port, realm, scheme, callback);
            }
            // Only proxy challenges use the stored credential; server authentication without an
            // inner handler returns false and is not answered.
            if (isProxy)
            {
                if (_credential == null)
                {
                    return false;
                }
                // Returning true after Continue tells CEF the challenge is answered through the
                // callback.
                callback.Continue(_credential.UserName, _credential.Password);
                return true;
            }
            return false;
        }

        public IResourceRequestHandler GetResourceRequestHandler(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, bool isNavigation, bool isDownload, string requestInitiator, ref bool disableDefaultHandling)
        {
            return null;
        }

        public bool OnBeforeBrowse(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, bool userGesture, bool isRedirect)
        {
            // notify the subscribers of the browser wrapper
            if (_browser is WBIWebBrowser wbiWebBrowser)
            {
                wbiWebBrowser.OnBeforeBrowse(userGesture, isRedirect, request.Url);
            }

            // Returning true cancels the navigation. Any URL that IsKosherRequest rejects never
            // loads, whatever the inner handler would allow.
            if (!Helper.IsKosherRequest(request))
            {
                return true;
            }

            return false;
        }

        public bool OnCertificateError(IWebBrowser chromiumWebBrowser, IBrowser browser, CefErrorCode errorCode, string requestUrl, ISslInfo sslInfo, IRequestCallback callback)
        {
            // Without an inner handler false is returned, so certificate errors are never
            // overridden.
            return _requestHandler!=null && _requestHandler.OnCertificateError(chromiumWebBrowser, browser, errorCode, requestUrl, sslInfo, callback);
        }

        public bool OnOpenUrlFromTab(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, string targetUrl, WindowOpenDisposition targetDisposition, bool userGesture)
        {
            // Without an inner handler, true cancels opening the URL from a tab; otherwise the
            // inner handler decides.
            return _requestHandler == null || _requestHandler.OnOpenUrlFromTab(chromiumWebBrowser, browser, frame, targetUrl, targetDisposition, userGesture);
        }

        public void OnPluginCrashed(IWebBrowser chromiumWebBrowser, IBrowser browser, string pluginPath)
        {
            if (_requestHandler != null)
            {
                _requestHandler.OnPluginCrashed(chromiumWebBrowser, browser, pluginPath);
            }
        }

        public bool OnQuotaRequest(IWebBrowser chromiumWebBrowser, IBrowser browser, string originUrl, long newSize, IRequestCallback callback)
        {
            // Without an inner handler, false rejects the quota request.
            return _requestHandler != null && _requestHandler.OnQuotaRequest(chromiumWebBrowser, browser, originUrl, newSize, callback);
        }

        public void OnRenderProcessTerminated(IWebBrowser chromiumWebBrowser, IBrowser browser, CefTerminationStatus status)
        {
            if (_requestHandler != null)
            {
                _requestHandler.OnRenderProcessTerminated(chromiumWebBrowser, browser, status);
            }
        }

        public void OnRenderViewReady(IWebBrowser chromiumWebBrowser, IBrowser browser)
        {
            if (_requestHandler != null)
            {
                _requestHandler.OnRenderViewReady(chromiumWebBrowser, browser);
            }
        }

        public bool OnSelectClientCertificate(IWebBrowser chromiumWebBrowser, IBrowser browser, bool isProxy, string host, int port, X509Certificate2Collection certificates, ISelectClientCertificateCallback callback)
        {
            return _requestHandler != null && _requestHandler.OnSelectClientCertificate(chromiumWebBrowser, browser, isProxy, host, port, certificates, callback);
        }
    }
}
