// Stand-in for the embedded Chromium browser: a request the browser sends, with the data it posts.
using System.Collections.Generic;
using System.Collections.Specialized;

namespace CefSharp
{
    public class Request : IRequest, IPostData
    {
        private class Element : IPostDataElement
        {
            public byte[] Bytes { get; set; }
        }

        private List<IPostDataElement> _elements;

        public string Url { get; set; }
        public string Method { get; set; } = "GET";
        public UrlRequestFlags Flags { get; set; }
        /// <summary>
        /// Edits to the returned collection change this request; CefSharp's getter builds a fresh
        /// collection per call.
        /// </summary>
        public NameValueCollection Headers { get; set; } = new NameValueCollection();
        public IPostData PostData => _elements == null ? null : this;

        public IList<IPostDataElement> Elements => _elements;

        public void InitializePostData()
        {
            _elements = new List<IPostDataElement>();
        }

        public IPostDataElement CreatePostDataElement() => new Element();

        public bool AddElement(IPostDataElement element)
        {
            _elements.Add(element);
            return true;
        }
    }
}
