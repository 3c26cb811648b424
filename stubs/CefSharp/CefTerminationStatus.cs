// Stand-in for the embedded Chromium browser: why a render process ended.
namespace CefSharp
{
    public enum CefTerminationStatus { AbnormalTermination, ProcessWasKilled, ProcessCrashed }
}
