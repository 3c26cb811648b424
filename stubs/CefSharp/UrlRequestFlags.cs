// Stand-in for the embedded Chromium browser: the flags of a request.
using System;

namespace CefSharp
{
    [Flags]
    public enum UrlRequestFlags { None = 0, AllowStoredCredentials = 8 }
}
