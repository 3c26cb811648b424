// Stand-in for the embedded Chromium browser: a handler or description the browser hands to its handlers; no member is called here.
namespace CefSharp
{
    public interface IContextMenuHandler
    {
    }
}
