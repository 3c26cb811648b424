using PELTELOR.ElreVia.Core.Components;
using CefSharp;
using CefSharp.WinForms;
using Path = System.IO.Path;

using System;
using System.Text;
using System.Windows.Forms;
using System.Net;

namespace PELTELOR.ELREVIA.WebBrowserIntegration
{
    //
    // Summary:
    // Implementation of the web browser integration.
    //
    [TypeGuid("{D2AF7249-BFB7-4A65-BCCD-BD4D79BD80B2}")]
    public class WebBrowserIntegration : IWebBrowserIntegration3
    {
        private static bool _bIsInitialized;

        #region LaunchBrowserForWindowsFormsInternal
        private IWBIChromiumWebBrowser LaunchBrowserForWindowsFormsInternal(string stAddress,
                                                            object context,
                                                            object requestHandler,
                                                            WBIBrowserSettings wbiBrowserSettings,
                                                            IWBIDownloadHandler iWBIDownloadHandler,
                                                            bool allowCookies,
                                                            bool openPopupWithStandardBrowser,
                                                            WebProxy proxy,
                                                            string userAgentExtension)
        {
            if (!_bIsInitialized)
            {
                _bIsInitialized = true;

                // are we being terminated ?
                APEnvironment.Engine.Exiting += Engine_Exiting;
                CefSettings cefSettings = new CefSettings();
                cefSettings.IgnoreCertificateErrors = false;
                cefSettings.PersistSessionCookies = false;
#if DEBUG
                cefSettings.RemoteDebuggingPort = 8888;
#endif
                cefSettings.BrowserSubprocessPath = CefAssemblyLoader.CombinePath("CefSharp.BrowserSubprocess.exe");
                cefSettings.LogFile = APEnvironment.Engine.TemporaryFileService.GetTempFile("WBI_DebugLog", "log");
                
                // for RDP connection, looks like we can improve the display performance with the follwing option
                cefSettings.CefCommandLineArgs.Add("disable-gpu-shader-disk-cache", "1");

                Cef.Initialize(cefSettings);

                //little bit fuzzy pictures (in non-HDPI mode)
                Cef.EnableHighDPISupport();
            }


            // Set the BrowserSettings
            // WebSecurity default is eDefault, would be eEnabled for Elrevia local or web pages
            // https://bitbucket.org/chromiumembedded/cef/wiki/GeneralUsage.md
            // look for "BrowserSettings"
            BrowserSettings newBrowserSettings;
            if (wbiBrowserSettings == null)
            {
                newBrowserSettings = new BrowserSettings()
                {
                    WebSecurity = CefState.Enabled
                };
            }
            else
            {
                newBrowserSettings = new BrowserSettings()
                {
                    WebSecurity = (CefState)wbiBrowserSettings.WebSecurity,
                    Javascript = (CefState)wbiBrowserSettings.Javascript,
                    Plugins = (CefState)wbiBrowserSettings.Plugins,
                    FileAccessFromFileUrls = (CefState)wbiBrowserSettings.FileAccessFromFileUrls
                };
            }


            ChromiumWebBrowser browser = new ChromiumWebBrowser(stAddress, context as IRequestContext)
            {
                BrowserSettings = newBrowserSettings
            };
            WBIChromiumWebBrowser wbiChromiumWebBrowser = new WBIChromiumWebBrowser(browser, proxy);

            IRequestHandler iRequestHandler = null;
            iRequestHandler = new RequestHandler(requestHandler as IRequestHandler, wbiChromiumWebBrowser, proxy?.Credentials as NetworkCredential);
            browser.RequestHandler = iRequestHandler;

            browser.LifeSpanHandler = new LifeSpanHandler(openPopupWithStandardBrowser);

            if (iWBIDownloadHandler != null)
            {
                browser.DownloadHandler = new DownloadHandler(iWBIDownloadHandler, wbiChromiumWebBrowser);
            }

            return wbiChromiumWebBrowser;
        }
        #endregion

        #region LaunchBrowserForWindowsForms
        // ------------  LaunchBrowserForWindowsForms (obsolete)  ------------
        public object LaunchBrowserForWindowsForms(string stAddress, object context, object requestHandler)
        {
            return LaunchBrowserForWindowsFormsInternal(stAddress, context, requestHandler, null, null, false, false, null, null);
        }

        // ------------  LaunchBrowserForWindowsForms (new)  ------------
        public IWBIChromiumWebBrowser LaunchBrowserForWindowsForms(string stAddress, WBIBrowserSettings wbiBrowserSettings = null)
        {
            return LaunchBrowserForWindowsFormsInternal(stAddress, null, null, wbiBrowserSettings, null, false, false, null, null);
        }

        // ------------  LaunchBrowserForWindowsForms (new 2019-12-20) ------------
        public IWBIChromiumWebBrowser LaunchBrowserForWindowsForms(string stAddress,
                                                IWBIDownloadHandler iWBIDownloadHandle,
                                                bool allowCookies,
                                                bool openPopupWithStandardBrowser,
                                                string userAgentExtension,
                                                WBIBrowserSettings browsersettings = null,
                                                WebProxy proxy = null)
        {
            return LaunchBrowserForWindowsFormsInternal(stAddress, null, null, browsersettings,
                                iWBIDownloadHandle, allowCookies, openPopupWithStandardBrowser, proxy, userAgentExtension);
        }

        // ------------  InvokeOnUiThreadIfRequired  ------------
        public void InvokeOnUiThreadIfRequired(Control control, InvokeOnUiThreadIfRequiredAction action)
        {
            if (control.Disposing || control.IsDisposed || !control.IsHandleCreated)
            {
                return;
            }

            if (control.InvokeRequired)
            {
                // Use .Net Framework 3.5 syntax
                control.BeginInvoke(new Action(() =>
                {
                    if (control.Disposing || control.IsDisposed || !control.IsHandleCreated)
                    {
                        return;
                    }

                    action();
                }
                ));
            }
            else
            {
                action();
            }
        }

        #endregion

        #region Engine_Exiting
        /// <summary>
        /// call Cef.Shutdown;
        /// </summary>
        private void Engine_Exiting()
        {
            Cef.Shutdown();
        }
        #endregion

        #region ResourceHandlerFromString/ResourceHandlerFromByteArray/ResourceHandlerForErrorMessage
        public IWBIResourceHandler ResourceHandlerFromString(string text, string fileExtension)
        {
            return new WBIResourceHandler(ResourceHandler.FromString(text, fileExtension));
        }

        public IWBIResourceHandler ResourceHandlerFromString(string text, Encoding encoding = null, bool includePreamble = true, string mimeType = ResourceHandler.DefaultMimeType)
        {
            return new WBIResourceHandler(ResourceHandler.FromString(text, encoding, includePreamble, mimeType));
        }

        public IWBIResourceHandler ResourceHandlerFromByteArray(byte[] data, string mimeType = null)
        {
            return new WBIResourceHandler(ResourceHandler.FromByteArray(data, mimeType));
        }

        public IWBIResourceHandler ResourceHandlerForErrorMessage(string errorMessage, System.Net.HttpStatusCode statusCode)
        {
            return new WBIResourceHandler(ResourceHandler.ForErrorMessage(errorMessage, statusCode));
        }
        #endregion
    }
}
