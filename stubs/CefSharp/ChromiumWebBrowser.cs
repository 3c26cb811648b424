// Stand-in for the embedded Chromium browser: the WinForms browser control. There is no Chromium
// here: it asks its request handler before each navigation, fetches http(s), file and data URLs
// itself (through the proxy that its request context's "proxy" preference names; when the proxy
// or the server wants credentials, it asks the request handler and sends them as basic
// authentication), hands answers that are not text to its download handler, and draws the text of
// the page it loaded. Scripts do not run.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : Control, IWebBrowser
    {
        private class BrowserFrame : IBrowser, IFrame
        {
            private readonly ChromiumWebBrowser _control;

            public BrowserFrame(ChromiumWebBrowser control)
            {
                _control = control;
            }

            public bool IsPopup => false;
            public IFrame MainFrame => this;
            public string Url => _control.Address;

            public void CloseBrowser(bool forceClose)
            {
                _control.Dispose();
            }

            public IRequest CreateRequest(bool initializePostData)
            {
                Request request = new Request();
                if (initializePostData)
                    request.InitializePostData();
                return request;
            }

            public void LoadRequest(IRequest request)
            {
                _control.Navigate(request, true);
            }

            public Task<JavascriptResponse> EvaluateScriptAsync(string script)
            {
                // Always fails without running anything; real CefSharp evaluates the script in the
                // frame and returns its result.
                return Task.FromResult(new JavascriptResponse { Success = false, Message = "The browser stand-in runs no scripts." });
            }
        }

        private class Callback : IAuthCallback, IBeforeDownloadCallback
        {
            public string UserName, Password, DownloadPath;
            public bool Continued;
            public bool IsDisposed { get; private set; }

            public void Continue(string username, string password)
            {
                UserName = username;
                Password = password;
                Continued = true;
            }

            public void Continue(string downloadPath, bool showDialog)
            {
                DownloadPath = downloadPath;
                Continued = true;
            }

            public void Cancel()
            {
            }

            public void Dispose()
            {
                IsDisposed = true;
            }
        }

        /// <summary>The proxy server that the request context names, for every host.</summary>
        private class ServerProxy : IWebProxy
        {
            private readonly Uri _server;

            public ServerProxy(string stServer)
            {
                _server = new Uri("http://" + stServer);
            }

            public ICredentials Credentials { get; set; }

            public Uri GetProxy(Uri destination) => _server;

            public bool IsBypassed(Uri host) => false;
        }

        private readonly BrowserFrame _frame;
        private readonly List<string> _history = new List<string>();
        private int _iHistory = -1;
        private string _stInitialAddress;
        private string _stPageText = string.Empty;
        private bool _bAllSelected;

        public ChromiumWebBrowser(string address, IRequestContext requestContext = null)
        {
            _frame = new BrowserFrame(this);
            _stInitialAddress = address;
            RequestContext = requestContext ?? new RequestContext();
        }

        public event EventHandler<LoadingStateChangedEventArgs> LoadingStateChanged;

        public IRequestContext RequestContext { get; }
        public IBrowserSettings BrowserSettings { get; set; } = new BrowserSettings();
        public string Address { get; private set; }
        public IRequestHandler RequestHandler { get; set; }
        public ILifeSpanHandler LifeSpanHandler { get; set; }
        public IDownloadHandler DownloadHandler { get; set; }
        public IDisplayHandler DisplayHandler { get; set; }
        public IContextMenuHandler MenuHandler { get; set; }
        public IKeyboardHandler KeyboardHandler { get; set; }
        public IResourceRequestHandlerFactory ResourceRequestHandlerFactory { get; set; }
        /// <summary>
        /// Always null in this stub; the real control provides a repository for binding .NET
        /// objects to scripts.
        /// </summary>
        public IJavascriptObjectRepository JavascriptObjectRepository { get; } = null;

        /// <summary>The text of the page loaded last, as the control draws it.</summary>
        public string PageText => _stPageText;

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (!string.IsNullOrEmpty(_stInitialAddress))
                Load(_stInitialAddress);
            _stInitialAddress = null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, _stPageText, Font, ClientRectangle, ForeColor, TextFormatFlags.WordBreak);
        }

        public void Load(string url)
        {
            Navigate(new Request { Url = url }, true);
        }

        public void LoadHtml(string html)
        {
            Load("data:text/html," + Uri.EscapeDataString(html));
        }

        public void Back()
        {
            if (_iHistory > 0)
                Navigate(new Request { Url = _history[--_iHistory] }, false);
        }

        public void Forward()
        {
            if (_iHistory + 1 < _history.Count)
                Navigate(new Request { Url = _history[++_iHistory] }, false);
        }

        public void Reload()
        {
            if (Address != null)
                Navigate(new Request { Url = Address }, false);
        }

        public void SelectAll()
        {
            _bAllSelected = true;
        }

        public void Copy()
        {
            if (_bAllSelected && _stPageText.Length > 0)
                Clipboard.SetText(_stPageText);
        }

        /// <summary>
        /// An empty body here; real CefSharp runs the script in the main frame.
        /// </summary>
        public void ExecuteScriptAsync(string script)
        {
        }

        public IFrame GetMainFrame() => _frame;

        public IBrowser GetBrowser() => _frame;

        private void Navigate(IRequest request, bool bNewEntry)
        {
            if (RequestHandler != null && RequestHandler.OnBeforeBrowse(this, _frame, _frame, request, false, false))
                return;
            // Raised synchronously on the calling thread around a blocking fetch; real CefSharp
            // raises LoadingStateChanged on a CEF thread and loads without blocking the caller.
            LoadingStateChanged?.Invoke(this, new LoadingStateChangedEventArgs(_frame, _iHistory > 0, _iHistory + 1 < _history.Count, true));
            string stMimeType, stFileName;
            byte[] content;
            try
            {
                content = Fetch(request, out stMimeType, out stFileName);
            }
            catch (Exception e) when (e is WebException || e is IOException || e is UriFormatException || e is UnauthorizedAccessException)
            {
                // Failures become the page text; real CefSharp reports them through its LoadError
                // event instead.
                content = Encoding.UTF8.GetBytes(e.Message);
                stMimeType = "text/plain";
                stFileName = null;
            }
            if (stFileName != null || !(stMimeType.StartsWith("text/") || stMimeType.Contains("xml")))
            {
                Download(request.Url, content, stMimeType, stFileName);
            }
            else
            {
                if (bNewEntry)
                {
                    _history.RemoveRange(_iHistory + 1, _history.Count - _iHistory - 1);
                    _history.Add(request.Url);
                    _iHistory = _history.Count - 1;
                }
                Address = request.Url;
                _stPageText = Encoding.UTF8.GetString(content);
                _bAllSelected = false;
                Invalidate();
            }
            LoadingStateChanged?.Invoke(this, new LoadingStateChangedEventArgs(_frame, _iHistory > 0, _iHistory + 1 < _history.Count, false));
        }

        private void Download(string url, byte[] content, string stMimeType, string stFileName)
        {
            if (DownloadHandler == null)
                return;
            DownloadItem item = new DownloadItem
            {
                Url = url,
                MimeType = stMimeType,
                TotalBytes = content.Length,
                SuggestedFileName = stFileName ?? Path.GetFileName(new Uri(url).LocalPath)
            };
            Callback callback = new Callback();
            DownloadHandler.OnBeforeDownload(this, _frame, item, callback);
            if (!callback.Continued)
                return;
            // showDialog is ignored and a relative path is placed under the temp folder; in real
            // CefSharp, showDialog true opens a Save As dialog.
            item.FullPath = Path.Combine(Path.GetTempPath(), callback.DownloadPath);
            File.WriteAllBytes(item.FullPath, content);
            item.ReceivedBytes = content.Length;
            item.IsComplete = true;
            // Called once, after the bytes are written, with a null callback; real CefSharp calls
            // OnDownloadUpdated repeatedly with progress and a callback to pause or cancel.
            DownloadHandler.OnDownloadUpdated(this, _frame, item, null);
        }

        private byte[] Fetch(IRequest request, out string stMimeType, out string stFileName)
        {
            stFileName = null;
            Uri uri = new Uri(request.Url);
            if (uri.Scheme == "data")
            {
                string stData = request.Url.Substring(request.Url.IndexOf(',') + 1);
                // Every data URL is treated as HTML whatever its media type, and base64 is not
                // decoded; Chromium honours both.
                stMimeType = "text/html";
                return Encoding.UTF8.GetBytes(Uri.UnescapeDataString(stData));
            }
            if (uri.IsFile)
            {
                stMimeType = System.Web.MimeMapping.GetMimeMapping(uri.LocalPath);
                return File.ReadAllBytes(uri.LocalPath);
            }
            string proxyCredentials = null, serverCredentials = null;
            while (true)
            {
                HttpWebRequest web = (HttpWebRequest)WebRequest.Create(uri);
                web.Method = request.Method;
                web.Proxy = Proxy();
                if (proxyCredentials != null)
                    web.Headers["Proxy-Authorization"] = proxyCredentials;
                if (serverCredentials != null)
                    web.Headers["Authorization"] = serverCredentials;
                if (request.Headers != null)
                    foreach (string stKey in request.Headers)
                        if (stKey == "Content-Type")
                            web.ContentType = request.Headers[stKey];
                        else
                            web.Headers[stKey] = request.Headers[stKey];
                if (request.PostData != null)
                    using (Stream body = web.GetRequestStream())
                        foreach (IPostDataElement element in request.PostData.Elements)
                            body.Write(element.Bytes, 0, element.Bytes.Length);
                try
                {
                    using (HttpWebResponse response = (HttpWebResponse)web.GetResponse())
                    using (MemoryStream buffer = new MemoryStream())
                    {
                        response.GetResponseStream().CopyTo(buffer);
                        stMimeType = (response.ContentType ?? "text/html").Split(';')[0].Trim();
                        string stDisposition = response.Headers["Content-Disposition"];
                        if (stDisposition != null && stDisposition.StartsWith("attachment"))
                        {
                            int iName = stDisposition.IndexOf("filename=", StringComparison.Ordinal);
                            stFileName = iName < 0 ? Path.GetFileName(uri.LocalPath) : stDisposition.Substring(iName + 9).Trim('"', ' ');
                        }
                        return buffer.ToArray();
                    }
                }
                catch (WebException e) when (e.Response is HttpWebResponse answer
                    && (answer.StatusCode == HttpStatusCode.ProxyAuthenticationRequired && proxyCredentials == null
                        || answer.StatusCode == HttpStatusCode.Unauthorized && serverCredentials == null))
                {
                    bool bProxy = answer.StatusCode == HttpStatusCode.ProxyAuthenticationRequired;
                    Uri asked = bProxy ? web.Proxy.GetProxy(uri) : uri;
                    Callback callback = new Callback();
                    // The realm is always null here, unlike CefSharp, which passes the realm the
                    // server names.
                    if (RequestHandler == null || !RequestHandler.GetAuthCredentials(this, _frame, request.Url, bProxy, asked.Host, asked.Port, null, "basic", callback) || !callback.Continued)
                        throw;
                    string credential = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(callback.UserName + ":" + callback.Password));
                    if (bProxy)
                        proxyCredentials = credential;
                    else
                        serverCredentials = credential;
                }
            }
        }

        /// <summary>The proxy that the request context's "proxy" preference names ("server": host:port), else none.</summary>
        private IWebProxy Proxy()
        {
            IDictionary<string, object> preference = RequestContext.GetPreference("proxy") as IDictionary<string, object>;
            object server;
            if (preference == null || !preference.TryGetValue("server", out server))
                return null;
            return new ServerProxy((string)server);
        }
    }
}
