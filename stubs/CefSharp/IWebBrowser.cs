// Stand-in for the embedded Chromium browser: a browser control.
using System;

namespace CefSharp
{
    public interface IWebBrowser : IDisposable
    {
        event EventHandler<LoadingStateChangedEventArgs> LoadingStateChanged;

        string Address { get; }
        IRequestHandler RequestHandler { get; set; }
        ILifeSpanHandler LifeSpanHandler { get; set; }
        IDownloadHandler DownloadHandler { get; set; }
        IDisplayHandler DisplayHandler { get; set; }
        IContextMenuHandler MenuHandler { get; set; }
        IKeyboardHandler KeyboardHandler { get; set; }
        IResourceRequestHandlerFactory ResourceRequestHandlerFactory { get; set; }
        IJavascriptObjectRepository JavascriptObjectRepository { get; }

        void Load(string url);
        /// <summary>
        /// Here LoadHtml, Back, Forward, Reload, Copy, SelectAll, ExecuteScriptAsync and
        /// GetMainFrame are interface members. CefSharp supplies them as extension methods on
        /// IWebBrowser.
        /// </summary>
        void LoadHtml(string html);
        void Back();
        void Forward();
        void Reload();
        void Copy();
        void SelectAll();
        void ExecuteScriptAsync(string script);
        IFrame GetMainFrame();
    }
}
