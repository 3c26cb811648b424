// Stand-in for the IDE platform: file helpers.
using System.IO;

namespace PELTELOR.ElreVia.Utilities
{
    public static class FileUtilities
    {
        /// <summary>Deletes the files and folders in the folder; the folder stays. A missing folder is left alone.</summary>
        public static void DeleteFolderContents(string stFolder)
        {
            if (!Directory.Exists(stFolder))
                return;
            foreach (string stFile in Directory.GetFiles(stFolder))
                File.Delete(stFile);
            foreach (string stSub in Directory.GetDirectories(stFolder))
                Directory.Delete(stSub, true);
        }
    }
}
