// Stand-in for the embedded Chromium browser: the settings of one browser.
namespace CefSharp
{
    public class BrowserSettings : IBrowserSettings
    {
        public CefState WebSecurity { get; set; }
        public CefState Javascript { get; set; }
        public CefState Plugins { get; set; }
        public CefState FileAccessFromFileUrls { get; set; }
    }
}
