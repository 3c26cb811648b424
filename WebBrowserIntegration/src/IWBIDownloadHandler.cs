namespace PELTELOR.ELREVIA.WebBrowserIntegration
{
    /// <summary>A download that the browser is about to begin.</summary>
    public class WBIDownloadItem
    {
        public WBIDownloadItem(string url)
        {
            Url = url;
        }

        public string Url { get; }
    }

    /// <summary>The user's handler of downloads.</summary>
    public interface IWBIDownloadHandler
    {
        /// <returns>false to cancel the download.</returns>
        bool OnBeforeDownload(IWBIChromiumWebBrowser browser, WBIDownloadItem item);
    }
}
