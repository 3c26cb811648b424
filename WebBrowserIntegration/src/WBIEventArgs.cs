using System;

namespace PELTELOR.ELREVIA.WebBrowserIntegration
{
    /// <summary>A page started or finished loading.</summary>
    public class WBILoadingStateChangedEventArgs : EventArgs
    {
        public WBILoadingStateChangedEventArgs(bool isLoading)
        {
            IsLoading = isLoading;
        }

        public bool IsLoading { get; }

        /// <summary>Whether the browser has a page to go back to.</summary>
        public bool CanGoBack { get; protected set; }
    }

    /// <summary>A page started or finished loading, with where the browser may go next.</summary>
    public class WBILoadingStateChangedEventArgs2 : WBILoadingStateChangedEventArgs
    {
        public WBILoadingStateChangedEventArgs2(bool canGoBack, bool canGoForward, bool canReload, bool isLoading)
            : base(isLoading)
        {
            CanGoBack = canGoBack;
            CanGoForward = canGoForward;
            CanReload = canReload;
        }

        public bool CanGoForward { get; }
        public bool CanReload { get; }
    }

    /// <summary>The browser is about to leave the current page.</summary>
    public class WBIBeforeBrowseEventArgs : EventArgs
    {
        public WBIBeforeBrowseEventArgs(bool userGesture, bool isRedirect, string url)
        {
            UserGesture = userGesture;
            IsRedirect = isRedirect;
            Url = url;
        }

        public bool UserGesture { get; }
        public bool IsRedirect { get; }
        public string Url { get; }
    }
}
