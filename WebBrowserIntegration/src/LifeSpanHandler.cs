/*
 * Controls popups and closing for a CefSharp browser. When the option is on, OnBeforePopup cancels
 * every well-formed popup and hands http or https targets to the system's default browser.
 * Otherwise it blocks popups whose target fails Helper.IsKosherUrl. DoClose lets only popups take
 * the default close.
 */
using CefSharp;
using System;
using System.Diagnostics;

namespace PELTELOR.ELREVIA.WebBrowserIntegration
{
    //
    // Summary:
    // used by the browser to realize social plug-ins
    //
    public class LifeSpanHandler : ILifeSpanHandler
    {
        private bool _openPopupWithStandardBrowser;

        public LifeSpanHandler(bool openPopupWithStandardBrowser)
        {
            _openPopupWithStandardBrowser = openPopupWithStandardBrowser;
        }

        public bool DoClose(IWebBrowser browserControl, IBrowser browser)
        {
            // Returning false lets CEF close a popup normally; the main browser returns true, so
            // the default close does not proceed for it.
            if (browser.IsPopup)
            {
                return false; // allow all popups to be closed
            }
            return true;
        }

        public void OnAfterCreated(IWebBrowser browserControl, IBrowser browser)
        {
        }

        public void OnBeforeClose(IWebBrowser browserControl, IBrowser browser)
        {
        }

        public bool OnBeforePopup(
            IWebBrowser browserControl, IBrowser browser, IFrame frame,
            string targetUrl, string targetFrameName,
            WindowOpenDisposition targetDisposition, bool userGesture, IPopupFeatures popupFeatures,
            IWindowInfo windowInfo, IBrowserSettings browserSettings,
            ref bool noJavascriptAccess, out IWebBrowser newBrowser)
        {
            // Popups are never hosted in a new CefSharp control; only the return value decides,
            // and true cancels the popup.
            newBrowser = null;

            // Hack to open popups with standardbrwoser, because so far there was no was found that popup menus of ckekerator
            //  are dipslayed properly during the social plug-ins
            if (_openPopupWithStandardBrowser && Uri.IsWellFormedUriString(targetUrl, UriKind.RelativeOrAbsolute))
            {
                Uri popupUri;
                if (Uri.TryCreate(targetUrl, UriKind.Absolute, out popupUri)
                    && (popupUri.Scheme == Uri.UriSchemeHttp || popupUri.Scheme == Uri.UriSchemeHttps))
                {
                    // Only absolute http or https targets reach Process.Start, so relative or file
                    // targets are dropped rather than launched.
                    Process.Start(popupUri.AbsoluteUri);
                }
                return true;
            }
            if (!Helper.IsKosherUrl(targetUrl))
            {
                return true;
            }
            // With the option off, allowed targets open through CEF's default popup handling.
            return false;
        }
    }
}
