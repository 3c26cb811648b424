// Stand-in for the embedded Chromium browser: the context (preferences, cookies) that browsers share.
namespace CefSharp
{
    public interface IRequestContext
    {
        bool SetPreference(string name, object value, out string error);

        object GetPreference(string name);
    }
}
