// Stand-in for the embedded Chromium browser: the browser behind a browser control.
namespace CefSharp
{
    public interface IBrowser
    {
        bool IsPopup { get; }

        IFrame MainFrame { get; }

        void CloseBrowser(bool forceClose);
    }
}
