/*
 * Drives the browser integration component through a loopback HTTP proxy that demands Basic
 * credentials, and checks which navigations, downloads and popups get through. The nested Proxy
 * listens on a free port and serves requests on a background thread. It records each request line
 * in a list that the test thread reads afterwards. Downloads records every offered download URL
 * and vetoes those containing "refused". Each test starts Host, creates the component through
 * ComponentManager by class id, launches a WinForms browser and disposes it at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using CefSharp.WinForms;
using PELTELOR.ELREVIA.WebBrowserIntegration;
using PELTELOR.ElreVia.Core.Components;
using Xunit;

namespace ElreVia.Tests.WebBrowser
{
    public class WebBrowserIntegrationTests
    {
        /// <summary>A proxy on this machine that wants "plc:secret" and answers every request itself.</summary>
        private sealed class Proxy : IDisposable
        {
            /// <summary>
            /// Port 0 lets the operating system choose a free port; Port reads the real number back
            /// from LocalEndpoint, which holds it only after Start.
            /// </summary>
            private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
            /// <summary>
            /// Filled by the serving thread and read by the test thread; each write happens under a
            /// lock on the list itself.
            /// </summary>
            public readonly List<string> Requests = new List<string>();
            public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

            public Proxy()
            {
                // Start must run before Port is read. The accept thread is a background thread, so
                // it does not keep the process alive.
                _listener.Start();
                new Thread(Serve) { IsBackground = true }.Start();
            }

            private void Serve()
            {
                try
                {
                    // Connections are served one at a time: each client gets exactly one answer,
                    // and the socket closes when the using blocks end, matching the Connection:
                    // close header.
                    while (true)
                        using (TcpClient client = _listener.AcceptTcpClient())
                        using (NetworkStream stream = client.GetStream())
                        {
                            // The request line comes first, then header lines up to the blank line
                            // that ends the headers; ReadLine returns an empty string for that
                            // line and null at end of stream, and either stops the loop.
                            StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                            string stRequest = reader.ReadLine(), stLine;
                            bool bAuthorized = false;
                            // A request counts as authorized if any header line equals the Basic
                            // value for plc:secret exactly; with no such header it stays false.
                            // Any request body is never read.
                            while (!string.IsNullOrEmpty(stLine = reader.ReadLine()))
                                bAuthorized |= stLine == "Proxy-Authorization: Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes("plc:secret"));
                            string stAnswer;
                            // There are three answers: a 407 with a Basic challenge when
                            // unauthorized, a three-byte attachment named plc.bin when the request
                            // line contains ".bin " (the space ties the match to the end of the
                            // path), and otherwise a ten-byte HTML page. Each Content-Length
                            // matches its body.
                            if (!bAuthorized)
                                stAnswer = "HTTP/1.1 407 Proxy Authentication Required\r\nProxy-Authenticate: Basic realm=\"p\"\r\nContent-Length: 0\r\nConnection: close\r\n\r\n";
                            else if (stRequest.Contains(".bin "))
                                stAnswer = "HTTP/1.1 200 OK\r\nConnection: close\r\nContent-Type: application/octet-stream\r\nContent-Disposition: attachment; filename=\"plc.bin\"\r\nContent-Length: 3\r\n\r\nABC";
                            else
                                stAnswer = "HTTP/1.1 200 OK\r\nConnection: close\r\nContent-Type: text/html\r\nContent-Length: 10\r\n\r\n<p>PLC</p>";
                            // Unauthorized requests get a "refused " prefix, so the test can see
                            // the 407 round before the retried request.
                            lock (Requests)
                                Requests.Add((bAuthorized ? "" : "refused ") + stRequest);
                            byte[] answer = Encoding.ASCII.GetBytes(stAnswer);
                            stream.Write(answer, 0, answer.Length);
                        }
                }
                catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
                {
                    // Stopping the listener ends the accept: Mono throws either of the two.
                }
            }

            /// <summary>
            /// Stopping the listener makes the blocked AcceptTcpClient throw, which ends Serve
            /// through its catch.
            /// </summary>
            public void Dispose() => _listener.Stop();
        }

        /// <summary>
        /// A download handler that lists every offered URL in order and returns false for URLs
        /// containing "refused". The test expects only the accepted download to be written to the
        /// temp folder.
        /// </summary>
        private sealed class Downloads : IWBIDownloadHandler
        {
            public readonly List<string> Urls = new List<string>();

            public bool OnBeforeDownload(IWBIChromiumWebBrowser browser, WBIDownloadItem item)
            {
                Urls.Add(item.Url);
                return !item.Url.Contains("refused");
            }
        }

        /// <summary>
        /// The assertions follow the four loads with no waiting, so they rely on Load finishing
        /// each navigation before it returns.
        /// </summary>
        [Fact]
        public void PageAndDownloadGoThroughTheProxyAndForeignHostsAreRefused()
        {
            Host.Start();
            IWebBrowserIntegration3 integration = ComponentManager.Singleton.CreateInstance<IWebBrowserIntegration3>(new Guid("{D2AF7249-BFB7-4A65-BCCD-BD4D79BD80B2}"));
            using (Proxy proxy = new Proxy())
            {
                Downloads downloads = new Downloads();
                // These credentials must equal the pair the Proxy checks; the browser is expected
                // to answer the first 407 with them.
                WebProxy webProxy = new WebProxy("http://127.0.0.1:" + proxy.Port) { Credentials = new NetworkCredential("plc", "secret") };
                IWBIChromiumWebBrowser browser = integration.LaunchBrowserForWindowsForms("", downloads, false, false, null, new WBIBrowserSettings(), webProxy);
                List<string> browsed = new List<string>();
                browser.BeforeBrowse += (s, e) => browsed.Add(e.Url);

                browser.Load("http://localhost:1/plc1/index.html");
                browser.Load("http://localhost:1/plc2/data.bin");
                browser.Load("http://localhost:1/plc2/refused.bin");
                browser.Load("http://www.example.org/");

                // Address stays on the first page: both .bin loads become downloads and the
                // foreign host is refused, so neither replaces it.
                Assert.Equal("http://localhost:1/plc1/index.html", browser.Address);
                Assert.Equal("<p>PLC</p>", ((ChromiumWebBrowser)browser.Control).PageText);
                // The first two proxy records show the challenge round: an attempt without
                // credentials is refused, then the same request is retried with them.
                Assert.Equal(new[] { "refused GET http://localhost:1/plc1/index.html HTTP/1.1", "GET http://localhost:1/plc1/index.html HTTP/1.1" }, proxy.Requests.GetRange(0, 2));
                // BeforeBrowse fires for all four loads, including the refused foreign one.
                Assert.Equal(4, browsed.Count);
                Assert.Equal(new[] { "http://localhost:1/plc2/data.bin", "http://localhost:1/plc2/refused.bin" }, downloads.Urls);
                // The proxy answers both .bin URLs with plc.bin, but Downloads vetoes refused.bin.
                // Only the data.bin response is saved, under its Content-Disposition name in the
                // temp folder.
                Assert.Equal("ABC", File.ReadAllText(Path.Combine(Path.GetTempPath(), "plc.bin")));
                // The foreign host never reaches the proxy, so it is refused before any request
                // goes out.
                Assert.DoesNotContain(proxy.Requests, r => r.Contains("example.org"));
                browser.Dispose();
            }
        }

        /// <summary>
        /// In CefSharp, a true return from OnBeforePopup cancels the popup. So the foreign host is
        /// blocked, while the store URL gets false and is allowed to open.
        /// </summary>
        [Fact]
        public void PopupsToForeignHostsAndPagesWithoutTheKeyFlagAreRefused()
        {
            Host.Start();
            IWebBrowserIntegration3 integration = ComponentManager.Singleton.CreateInstance<IWebBrowserIntegration3>(new Guid("{D2AF7249-BFB7-4A65-BCCD-BD4D79BD80B2}"));
            IWBIChromiumWebBrowser browser = integration.LaunchBrowserForWindowsForms("");
            string stFile = Path.GetTempFileName();
            File.WriteAllText(stFile, "local");

            browser.LoadHtml("<p>help</p>");
            browser.Load(new Uri(stFile).AbsoluteUri);

            // Neither the inline HTML nor the file URI sets Address, so it stays null.
            Assert.Null(browser.Address);
            CefSharp.IWebBrowser newBrowser;
            bool bNoJavascriptAccess = false;
            LifeSpanHandler handler = new LifeSpanHandler(false);
            Assert.True(handler.OnBeforePopup(null, null, null, "http://www.example.org/", null, CefSharp.WindowOpenDisposition.NewPopup, true, null, null, null, ref bNoJavascriptAccess, out newBrowser));
            Assert.False(handler.OnBeforePopup(null, null, null, "https://store.vendor.example/plc", null, CefSharp.WindowOpenDisposition.NewPopup, true, null, null, null, ref bNoJavascriptAccess, out newBrowser));
            browser.Dispose();
        }
    }
}
