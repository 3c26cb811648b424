// Stand-in for the embedded Chromium browser: the data a request posts.
using System.Collections.Generic;

namespace CefSharp
{
    public interface IPostData
    {
        IList<IPostDataElement> Elements { get; }

        IPostDataElement CreatePostDataElement();

        bool AddElement(IPostDataElement element);
    }
}
