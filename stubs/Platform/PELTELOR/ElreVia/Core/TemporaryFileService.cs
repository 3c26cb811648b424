// Stand-in for the IDE platform: temporary files in a folder of this process under the system's
// temporary folder.
using System.Diagnostics;
using System.IO;

namespace PELTELOR.ElreVia.Core
{
    public class TemporaryFileService : ITemporaryFileService
    {
        private readonly string _stFolder = Path.Combine(Path.GetTempPath(), "ElreVia", Process.GetCurrentProcess().Id.ToString());
        private int _nFiles;

        public string GetTempFolder(string stName)
        {
            string stFolder = Path.Combine(_stFolder, stName);
            Directory.CreateDirectory(stFolder);
            return stFolder;
        }

        public string GetTempFile(string stName, string stExtension)
        {
            Directory.CreateDirectory(_stFolder);
            return Path.Combine(_stFolder, stName + "_" + ++_nFiles + "." + stExtension);
        }
    }
}
