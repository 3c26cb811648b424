using System;

namespace PELTELOR.ELREVIA.WebBrowserIntegration
{
    /// <summary>An embedded browser, as the integration hands it to its users.</summary>
    public interface IWBIWebBrowser2 : IDisposable
    {
        event EventHandler<WBILoadingStateChangedEventArgs> LoadingStateChanged;

        event EventHandler<WBIBeforeBrowseEventArgs> BeforeBrowse;

        IWBIContextMenuHandler MenuHandler { get; set; }

        string Address { get; }

        void Load(string uri);

        void LoadHtml(string html);

        void Copy();

        void SelectAll();
    }
}
