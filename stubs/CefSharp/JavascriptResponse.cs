// Stand-in for the embedded Chromium browser: the result of a script run in a page.
namespace CefSharp
{
    public class JavascriptResponse
    {
        public string Message { get; set; }
        public object Result { get; set; }
        public bool Success { get; set; }
    }
}
