// Stand-in for the embedded Chromium browser: a frame of a page.
using System.Threading.Tasks;

namespace CefSharp
{
    public interface IFrame
    {
        string Url { get; }

        IRequest CreateRequest(bool initializePostData);

        void LoadRequest(IRequest request);

        Task<JavascriptResponse> EvaluateScriptAsync(string script);
    }
}
