// Stand-in for the embedded Chromium browser: the context (preferences, cookies) that browsers share.
using System.Collections.Generic;

namespace CefSharp
{
    public class RequestContext : IRequestContext
    {
        private readonly Dictionary<string, object> _preferences = new Dictionary<string, object>();

        public bool SetPreference(string name, object value, out string error)
        {
            error = null;
            _preferences[name] = value;
            return true;
        }

        public object GetPreference(string name)
        {
            object value;
            return _preferences.TryGetValue(name, out value) ? value : null;
        }
    }
}
