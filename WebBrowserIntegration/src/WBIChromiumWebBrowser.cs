using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;

namespace PELTELOR.ELREVIA.WebBrowserIntegration
{
    /// <summary>
    /// The WinForms browser control behind <see cref="IWBIChromiumWebBrowser"/>. A proxy, if one is
    /// given, is set as the "proxy" preference of the browser's request context.
    /// </summary>
    internal class WBIChromiumWebBrowser : WBIWebBrowser, IWBIChromiumWebBrowser
    {
        public WBIChromiumWebBrowser(ChromiumWebBrowser browser, WebProxy proxy)
            : base(browser)
        {
            if (proxy?.Address != null)
            {
                string error;
                browser.RequestContext.SetPreference("proxy", new Dictionary<string, object>
                {
                    { "mode", "fixed_servers" },
                    { "server", proxy.Address.Authority }
                }, out error);
            }
            AttachToEvents();
        }

        public Control Control => (Control)_wrappedObject;

        public bool IsDisposed => Control.IsDisposed;

        public CefSharp.IBrowser GetBrowser() => ((ChromiumWebBrowser)_wrappedObject).GetBrowser();
    }
}
