// Stand-in for the library download store: serves the library files of a folder over HTTP on this
// machine. GET PREFIX/VENDOR/TITLE/VERSION answers the file VENDOR/TITLE/VERSION/* of the folder (the
// newest VERSION where the request names none); anything else answers 404.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;

namespace LibraryStore
{
    public class Store : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _stFolder;

        /// <param name="stPrefix">The URL that the store answers below, e.g. http://127.0.0.1:8765/libs/.</param>
        public Store(string stFolder, string stPrefix)
        {
            _stFolder = Path.GetFullPath(stFolder);
            _listener.Prefixes.Add(stPrefix.EndsWith("/") ? stPrefix : stPrefix + "/");
            Prefix = new Uri(_listener.Prefixes.First());
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public Uri Prefix { get; }

        /// <summary>The file that a request path (below the prefix) names, or null.</summary>
        internal string Find(string stRelativePath)
        {
            string[] parts = stRelativePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Select(Uri.UnescapeDataString).ToArray();
            if (parts.Length < 2 || parts.Length > 3 || parts.Any(p => p == ".." || p.Contains(Path.DirectorySeparatorChar)))
                return null;
            string stTitleFolder = Path.Combine(_stFolder, parts[0], parts[1]);
            if (!Directory.Exists(stTitleFolder))
                return null;
            string stVersionFolder = parts.Length == 3 ? Path.Combine(stTitleFolder, parts[2])
                : Directory.GetDirectories(stTitleFolder).OrderByDescending(d => Version.TryParse(Path.GetFileName(d), out Version v) ? v : new Version(0, 0)).FirstOrDefault();
            return stVersionFolder != null && Directory.Exists(stVersionFolder) ? Directory.GetFiles(stVersionFolder).FirstOrDefault() : null;
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                using (HttpListenerResponse response = context.Response)
                {
                    string stPath = context.Request.Url.AbsolutePath;
                    string stFile = stPath.StartsWith(Prefix.AbsolutePath) ? Find(stPath.Substring(Prefix.AbsolutePath.Length)) : null;
                    if (context.Request.HttpMethod != "GET" || stFile == null)
                    {
                        response.StatusCode = 404;
                        continue;
                    }
                    byte[] content = File.ReadAllBytes(stFile);
                    response.ContentType = "application/octet-stream";
                    response.AddHeader("Content-Disposition", "attachment; filename=\"" + Path.GetFileName(stFile) + "\"");
                    response.ContentLength64 = content.Length;
                    response.OutputStream.Write(content, 0, content.Length);
                }
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }

        /// <summary>LibraryStore FOLDER PREFIX: serves until the input ends.</summary>
        public static void Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("Usage: LibraryStore FOLDER PREFIX (e.g. http://127.0.0.1:8765/libs/)");
                Environment.Exit(2);
            }
            using (Store store = new Store(args[0], args[1]))
            {
                Console.WriteLine("Serving " + Path.GetFullPath(args[0]) + " at " + store.Prefix);
                Console.In.ReadToEnd();
            }
        }
    }
}
