using System;
using System.IO;
using PELTELOR.ElreVia.Controls.Common;

namespace PELTELOR.VisualStylesEditor
{
    /// <summary>
    /// The editor's dialog states (window sizes and positions), kept in "DialogStates.txt" of the
    /// folder that the setting "OptionsFolder" names (else "ElreVia\Visual Style Editor" in the
    /// user's application data).
    /// </summary>
    internal static class OptionsHelper
    {
        private static string StatesFile
        {
            get
            {
                string stFolder = System.Configuration.ConfigurationManager.AppSettings["OptionsFolder"];
                if (string.IsNullOrEmpty(stFolder))
                    stFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ElreVia", "Visual Style Editor");
                return Path.Combine(stFolder, "DialogStates.txt");
            }
        }

        internal static void LoadDialogStates()
        {
            if (File.Exists(StatesFile))
                using (StreamReader reader = File.OpenText(StatesFile))
                    DialogHelper.LoadStates(reader);
        }

        internal static void SaveDialogStates()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(StatesFile));
            using (StreamWriter writer = File.CreateText(StatesFile))
                DialogHelper.SaveStates(writer);
        }
    }
}
