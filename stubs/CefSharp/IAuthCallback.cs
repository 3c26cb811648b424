// Stand-in for the embedded Chromium browser: the answer to a request for credentials.
using System;

namespace CefSharp
{
    public interface IAuthCallback : IDisposable
    {
        void Continue(string username, string password);

        void Cancel();
    }
}
