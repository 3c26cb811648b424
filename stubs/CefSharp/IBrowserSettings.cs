// Stand-in for the embedded Chromium browser: the settings of one browser.
namespace CefSharp
{
    public interface IBrowserSettings
    {
        CefState WebSecurity { get; set; }
        CefState Javascript { get; set; }
        CefState Plugins { get; set; }
        CefState FileAccessFromFileUrls { get; set; }
    }
}
