// Stand-in for the OPC .NET API: the address of an OPC server, "scheme://host/path".
using System;

namespace Opc
{
    /// <summary>
    /// Splits scheme at "://", then host and path at the first slash.
    /// </summary>
    public class URL
    {
        public URL(string stUrl)
        {
            int nScheme = stUrl.IndexOf("://", StringComparison.Ordinal);
            if (nScheme <= 0)
                throw new ArgumentException("Not an OPC URL: " + stUrl);
            Scheme = stUrl.Substring(0, nScheme);
            string stRest = stUrl.Substring(nScheme + 3);
            int nSlash = stRest.IndexOf('/');
            HostName = nSlash < 0 ? stRest : stRest.Substring(0, nSlash);
            Path = nSlash < 0 ? string.Empty : stRest.Substring(nSlash + 1);
        }

        public string Scheme { get; }

        public string HostName { get; }

        public string Path { get; }

        public override string ToString() => Scheme + "://" + HostName + "/" + Path;
    }
}
