// Stand-in for the embedded Chromium browser: the handler that the browser asks about downloads.
namespace CefSharp
{
    public interface IDownloadHandler
    {
        void OnBeforeDownload(IWebBrowser chromiumWebBrowser, IBrowser browser, DownloadItem downloadItem, IBeforeDownloadCallback callback);

        void OnDownloadUpdated(IWebBrowser chromiumWebBrowser, IBrowser browser, DownloadItem downloadItem, IDownloadItemCallback callback);
    }
}
