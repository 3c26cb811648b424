// Stand-in for the embedded Chromium browser: the settings of the browser process.
using System.Collections.Generic;

namespace CefSharp
{
    public class CefSettings
    {
        public bool IgnoreCertificateErrors { get; set; }
        public bool PersistSessionCookies { get; set; }
        public int RemoteDebuggingPort { get; set; }
        public string BrowserSubprocessPath { get; set; }
        public string LogFile { get; set; }
        public IDictionary<string, string> CefCommandLineArgs { get; } = new Dictionary<string, string>();
    }
}
