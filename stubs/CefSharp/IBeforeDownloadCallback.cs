// Stand-in for the embedded Chromium browser: the answer to a download about to begin.
using System;

namespace CefSharp
{
    public interface IBeforeDownloadCallback : IDisposable
    {
        bool IsDisposed { get; }

        void Continue(string downloadPath, bool showDialog);
    }
}
