/*
 * Adapts a CefSharp IWebBrowser to IWBIWebBrowser2. Each handler setter wraps the assigned WBI
 * handler in an adapter and installs it on the browser, and the getter returns the handler held by
 * that adapter. Navigation, clipboard and script calls pass straight through. LoadingStateChanged
 * is re-raised in WBI form while AttachToEvents is in effect, and BeforeBrowse is raised through
 * OnBeforeBrowse, which RequestHandler calls for each navigation. Post builds a POST request on
 * the main frame, and EvaluateScriptSync blocks until a script finishes or a timeout passes.
 */
using CefSharp;
using System;
using System.Collections.Specialized;

namespace PELTELOR.ELREVIA.WebBrowserIntegration
{
    internal class WBIWebBrowser : IWBIWebBrowser2
    {
        #region Private members

        /// <summary>
        /// The adapters are kept so the getters can return the caller's handler rather than the
        /// CefSharp-facing wrapper; each getter returns null until its setter has run.
        /// </summary>
        private WBIDisplayHandler _displayHandler;
        private WBIContextMenuHandler _menuHandler;
        private WBIKeyboardHandler _keyboardHandler;
        private WBIResourceRequestHandlerFactory _resourceHandlerFactory;

        /// <summary>
        /// WrappedObject: ChromiumWebBrowser or CefSharp.WinForms.ChromiumWebBrowser
        /// </summary>
        protected IWebBrowser _wrappedObject;
        #endregion

        #region Constructor

        public WBIWebBrowser(IWebBrowser wrappedObject)
        {
            _wrappedObject = wrappedObject;
        }

        #endregion

        #region WrappedObject
        public object WrappedObject
        {
            get { return _wrappedObject; }
        }
        #endregion

        #region AttachToEvents/DetachFromEvents

        /// <summary>
        /// LoadingStateChanged is raised only while this subscription is active, and
        /// DetachFromEvents removes the same handler, so the two calls should be paired.
        /// </summary>
        protected virtual void AttachToEvents()
        {
            _wrappedObject.LoadingStateChanged += OnLoadingStateChanged;
        }

        protected virtual void DetachFromEvents()
        {
            _wrappedObject.LoadingStateChanged -= OnLoadingStateChanged;
        }
        #endregion

        #region OnLoadingStateChanged
        private void OnLoadingStateChanged(object sender, LoadingStateChangedEventArgs e)
        {
            // CefSharp's arguments are copied field by field into WBI arguments, so subscribers
            // never receive CefSharp types; the original sender is passed on.
            WBILoadingStateChangedEventArgs args = new WBILoadingStateChangedEventArgs2(e.CanGoBack, e.CanGoForward, e.CanReload, e.IsLoading);
            LoadingStateChanged?.Invoke(sender, args);
        }
        #endregion

        #region DisplayHandler

        public IWBIDisplayHandler DisplayHandler
        {
            get { return _displayHandler?.WrappedObject; }
            set
            {
                // Each assignment creates a fresh adapter and replaces whatever handler the
                // browser had before; the same holds for the other handler setters.
                _displayHandler = new WBIDisplayHandler(value);
                _wrappedObject.DisplayHandler = _displayHandler;
            }
        }
        #endregion

        #region MenuHandler

        public IWBIContextMenuHandler MenuHandler
        {
            get { return _menuHandler?.WrappedObject; }
            set
            {
                _menuHandler = new WBIContextMenuHandler(value);
                _wrappedObject.MenuHandler = _menuHandler;
            }
        }
        #endregion

        /// <summary>
        /// JavascriptObjectRepository of the wrapped browser
        /// </summary>
        public IWBIJavascriptObjectRepository JavascriptObjectRepository
        {
            get
            {
                // A new wrapper is built on every read, so two reads return different objects over
                // the same repository.
                return new WBIJavascriptObjectRepository(_wrappedObject.JavascriptObjectRepository);
            }
        }

        #region KeyboardHandler
        /// <summary>
        /// KeyboardHandler for keyboard handling
        /// </summary>
        public IWBIKeyboardHandler KeyboardHandler
        {
            get { return _keyboardHandler?.WrappedObject; }
            set
            {
                _keyboardHandler = new WBIKeyboardHandler(value);
                _wrappedObject.KeyboardHandler = _keyboardHandler;
            }
        }
        #endregion

        #region ResourceHandlerFactory
        public IWBIResourceHandlerFactory ResourceHandlerFactory
        {
            get { return _resourceHandlerFactory?.WrappedObject; }
            set
            {
                _resourceHandlerFactory = new WBIResourceRequestHandlerFactory(value);
                _wrappedObject.ResourceRequestHandlerFactory = _resourceHandlerFactory;
            }
        }
        #endregion

        #region LoadingStateChanged
        /// <summary>
        /// after something has been loaded, for example after navigation
        /// </summary>
        public event EventHandler<WBILoadingStateChangedEventArgs> LoadingStateChanged;


        #endregion

        #region BeforeBrowse
        /// <summary>
        /// called before you are about to leave the current page
        /// </summary>
        public event EventHandler<WBIBeforeBrowseEventArgs> BeforeBrowse;

        #endregion

        #region WebbrowserExtension Members

        public void Back()
        {
            _wrappedObject.Back();
        }

        public void Copy()
        {
            _wrappedObject.Copy();
        }

        public void ExecuteScriptAsync(string script)
        {
            _wrappedObject.ExecuteScriptAsync(script);
        }

        public void Load(string uri)
        {
            _wrappedObject.Load(uri);
        }

        public void LoadHtml(string html)
        {
            _wrappedObject.LoadHtml(html);
        }

        public void Reload()
        {
            _wrappedObject.Reload();
        }

        public void SelectAll()
        {
            _wrappedObject.SelectAll();
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            // Disposes the wrapped browser itself, so this wrapper and its handlers cannot be used
            // afterwards.
            _wrappedObject.Dispose();
        }
        #endregion

        #region Post
        public void Post(string url, byte[] postDataBytes, string contentType)
        {
            var mainFrame = _wrappedObject.GetMainFrame();
            // The request is created from the main frame and loaded back into it, so the response
            // replaces the current page.
            var request = mainFrame.CreateRequest(true);
            request.Url = url;
            request.Method = "POST";
            // Stored credentials such as cookies are sent with the request.
            request.Flags = UrlRequestFlags.AllowStoredCredentials;


            request.InitializePostData();
            var postData = request.PostData.CreatePostDataElement();
            postData.Bytes = postDataBytes;
            request.PostData.AddElement(postData);
            var nameValueCollection = new NameValueCollection();
            nameValueCollection.Add("Content-Type", contentType);
            // Assigning a new collection replaces all headers, so Content-Type is the only header
            // this request carries.
            request.Headers = nameValueCollection;
            mainFrame.LoadRequest(request);
        }

        #endregion

        #region Forward

        public void Forward()
        {
            _wrappedObject.Forward();
        }

        #endregion

        #region EvaluateScriptSync
        public IWBIJavascriptResponse EvaluateScriptSync(string script, int timeout)
        {
            WBIJavascriptResponse response = new WBIJavascriptResponse();
            // The continuation copies Message, Result and Success into response; Wait blocks the
            // calling thread for up to timeout milliseconds. For example, 500 returns after at
            // most about half a second, and -1 waits without limit.
            _wrappedObject.GetMainFrame().EvaluateScriptAsync(script).ContinueWith((x) =>
            {
                response.Message = x.Result.Message;
                response.Result = x.Result.Result;
                response.Success = x.Result.Success;
                return x.Result;
            }).Wait(timeout);

            // If the script has not finished in time, response comes back with its default values,
            // and the continuation may still fill it in later.
            return response;
        }

        #endregion

        #region OnBeforeBrowse
        /// <summary>
        /// RequestHandler calls this before checking the URL, so BeforeBrowse fires even for
        /// navigations that are then cancelled.
        /// </summary>
        public void OnBeforeBrowse(bool userGesture, bool isRedirect, string url)
        {
            BeforeBrowse?.Invoke(this, new WBIBeforeBrowseEventArgs(userGesture, isRedirect, url));
        }

        #endregion

        public string Address
        {
            get { return _wrappedObject.Address; }
        }
    }
}
