/*
 * Declares the integration's public surface: calls that create WinForms Chromium browsers, run
 * work on the UI thread, and build resource handlers that serve text, bytes or error pages.
 * Callers get the IWBI wrapper types rather than CefSharp types, except from the first overload,
 * which takes and returns plain objects. The interface still depends on CefSharp because of a
 * default argument value.
 */
using CefSharp;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace PELTELOR.ELREVIA.WebBrowserIntegration
{
    /// <summary>The action that <see cref="IWebBrowserIntegration3.InvokeOnUiThreadIfRequired"/> runs.</summary>
    public delegate void InvokeOnUiThreadIfRequiredAction();

    /// <summary>The web browser integration: embedded browsers for WinForms views.</summary>
    public interface IWebBrowserIntegration3
    {
        object LaunchBrowserForWindowsForms(string stAddress, object context, object requestHandler);

        IWBIChromiumWebBrowser LaunchBrowserForWindowsForms(string stAddress, WBIBrowserSettings wbiBrowserSettings = null);

        /// <summary>
        /// Besides settings, this overload fixes, for each browser, the download handler, cookie
        /// use, whether popups open in the standard browser, a user-agent extension and an optional
        /// proxy.
        /// </summary>
        IWBIChromiumWebBrowser LaunchBrowserForWindowsForms(string stAddress, IWBIDownloadHandler iWBIDownloadHandle, bool allowCookies,
            bool openPopupWithStandardBrowser, string userAgentExtension, WBIBrowserSettings browsersettings = null, WebProxy proxy = null);

        /// <summary>
        /// The action takes no arguments, so callers capture what it needs in a closure.
        /// </summary>
        void InvokeOnUiThreadIfRequired(Control control, InvokeOnUiThreadIfRequiredAction action);

        IWBIResourceHandler ResourceHandlerFromString(string text, string fileExtension);

        /// <summary>
        /// The default MIME type is CefSharp's ResourceHandler.DefaultMimeType, which is why this
        /// file references CefSharp.
        /// </summary>
        IWBIResourceHandler ResourceHandlerFromString(string text, Encoding encoding = null, bool includePreamble = true, string mimeType = ResourceHandler.DefaultMimeType);

        IWBIResourceHandler ResourceHandlerFromByteArray(byte[] data, string mimeType = null);

        IWBIResourceHandler ResourceHandlerForErrorMessage(string errorMessage, HttpStatusCode statusCode);
    }
}
