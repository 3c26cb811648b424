// Stand-in for the embedded Chromium browser: a browser setting's state.
namespace CefSharp
{
    public enum CefState { Default, Enabled, Disabled }
}
