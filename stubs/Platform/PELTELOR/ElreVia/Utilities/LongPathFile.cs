// Stand-in for the IDE platform: file access for paths of any length (here the plain file system).
using System.IO;

namespace PELTELOR.ElreVia.Utilities
{
    public static class LongPathFile
    {
        /// <summary>Deletes the file if it is there; a file that cannot be deleted is left.</summary>
        public static void SafeDeleteFile(string stPath)
        {
            try
            {
                if (File.Exists(stPath))
                    File.Delete(stPath);
            }
            catch (IOException)
            {
            }
            catch (System.UnauthorizedAccessException)
            {
            }
        }
    }
}
