// Stand-in for the embedded Chromium browser: one piece of the data a request posts.
namespace CefSharp
{
    public interface IPostDataElement
    {
        byte[] Bytes { get; set; }
    }
}
