// Stand-in for the embedded Chromium browser: a network error code.
namespace CefSharp
{
    public enum CefErrorCode { None = 0, Failed = -2, CertInvalid = -207 }
}
