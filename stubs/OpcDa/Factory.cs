// Stand-in for the OPC .NET API's COM factory. There is no COM here: it opens the OPC DA server
// stand-in of this machine, whose item tree is the file "<name>.items" in the folder named by the
// environment variable OPCDA_SERVERS (default: ~/.opcda), one item ID a line, "." between levels.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace OpcCom
{
    public class Factory
    {
        public static string ServersFolder =>
            Environment.GetEnvironmentVariable("OPCDA_SERVERS") is string stFolder && stFolder.Length > 0
                ? stFolder
                : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".opcda");

        /// <summary>The item IDs of the server at the URL; fails as a refused connection when it is not there.</summary>
        internal IList<string> OpenServer(Opc.URL url)
        {
            if (url.Scheme != "opcda" || (url.HostName != "localhost" && url.HostName != "127.0.0.1"))
                throw new Opc.ResultIDException("Only OPC DA servers on this machine can be reached: " + url);
            string stFile = Path.Combine(ServersFolder, url.Path + ".items");
            if (url.Path.Length == 0 || !File.Exists(stFile))
                throw new Opc.ResultIDException("The OPC server '" + url.Path + "' is not registered on this machine.");
            return File.ReadAllLines(stFile).Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith(";")).ToList();
        }
    }
}
