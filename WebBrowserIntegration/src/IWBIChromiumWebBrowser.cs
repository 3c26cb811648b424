using System.Windows.Forms;

namespace PELTELOR.ELREVIA.WebBrowserIntegration
{
    /// <summary>An embedded browser that is a WinForms control.</summary>
    public interface IWBIChromiumWebBrowser : IWBIWebBrowser2
    {
        Control Control { get; }

        bool IsDisposed { get; }

        void Back();

        CefSharp.IBrowser GetBrowser();
    }
}
