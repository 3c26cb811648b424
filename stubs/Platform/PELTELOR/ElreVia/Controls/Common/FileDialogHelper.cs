// Stand-in for the IDE platform: remembers the folder and filter of a file dialog per dialog guid (user options).
using System;
using System.IO;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Options;

namespace PELTELOR.ElreVia.Controls.Common
{
    public static class FileDialogHelper
    {
        private const string SUB_KEY = "FileDialogs";

        public static void RestoreState(FileDialog dialog, Guid dialogGuid)
        {
            IOptionKey key = Key(dialogGuid);
            if (key == null)
                return;
            if (key.HasValue("Folder", typeof(string)))
                dialog.InitialDirectory = (string)key["Folder"];
            if (key.HasValue("FilterIndex", typeof(int)))
                dialog.FilterIndex = (int)key["FilterIndex"];
        }

        public static void StoreState(FileDialog dialog, Guid dialogGuid)
        {
            IOptionKey key = Key(dialogGuid);
            if (key == null)
                return;
            key["Folder"] = Path.GetDirectoryName(dialog.FileName);
            key["FilterIndex"] = dialog.FilterIndex;
        }

        private static IOptionKey Key(Guid dialogGuid) =>
            SystemInstances.OptionStorage?.GetRootKey(OptionRoot.User).CreateSubKey(SUB_KEY).CreateSubKey(dialogGuid.ToString("B"));
    }
}
