// Stand-in for the embedded Chromium browser: where a page asks a new window to open.
namespace CefSharp
{
    public enum WindowOpenDisposition { Unknown, CurrentTab, SingletonTab, NewForegroundTab, NewBackgroundTab, NewPopup, NewWindow }
}
