using System.IO;

namespace PELTELOR.ELREVIA.WebBrowserIntegration
{
    /// <summary>Where the browser's files lie: beside the browser's assembly.</summary>
    internal static class CefAssemblyLoader
    {
        internal static string CombinePath(string stFileName)
        {
            return Path.Combine(Path.GetDirectoryName(typeof(CefSharp.Cef).Assembly.Location), stFileName);
        }
    }
}
