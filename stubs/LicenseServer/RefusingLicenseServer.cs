// Stand-in for the licence server: an HTTP server on this machine that refuses every request
// (ticket look-up, licence update, activation, return) with 403 and the reason as text. It hands
// out no licence, update or ticket.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace LicenseServer
{
    public class RefusingLicenseServer : IDisposable
    {
        public const string REFUSAL = "The licence server refuses the request: it grants no licence.";

        private readonly HttpListener _listener = new HttpListener();

        /// <summary>Listens on http://127.0.0.1:PORT/ (0: a free port).</summary>
        public RefusingLicenseServer(int nPort)
        {
            if (nPort == 0)
            {
                var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                nPort = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Url = "http://127.0.0.1:" + nPort + "/";
            _listener.Prefixes.Add(Url);
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Url { get; }

        /// <summary>The path and form data of each request, for the log.</summary>
        public event Action<string> RequestReceived;

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); }
                catch (HttpListenerException) { return; }
                catch (ObjectDisposedException) { return; }
                string stBody;
                using (var reader = new StreamReader(context.Request.InputStream))
                    stBody = reader.ReadToEnd();
                RequestReceived?.Invoke(context.Request.Url.AbsolutePath + " " + stBody);
                byte[] answer = Encoding.UTF8.GetBytes(REFUSAL);
                context.Response.StatusCode = 403;
                context.Response.ContentType = "text/plain";
                context.Response.ContentLength64 = answer.Length;
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }

        public static void Main(string[] args)
        {
            using (var server = new RefusingLicenseServer(args.Length > 0 ? int.Parse(args[0]) : 0))
            {
                server.RequestReceived += stRequest => Console.WriteLine("refused: " + stRequest);
                Console.WriteLine("Licence server stand-in on " + server.Url + " (refuses everything); Enter ends it.");
                Console.ReadLine();
            }
        }
    }
}
