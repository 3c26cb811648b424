/*
 * Registers file extensions so the shell opens them with the running executable, then verifies the
 * result. FileTypeRegInfo derives every registry value from Application.ExecutablePath and the
 * extension. RegisterFileType first resets the per-user Explorer FileExts entry, then writes the
 * extension's ProgId, icon and open command under HKEY_CLASSES_ROOT plus an Applications entry.
 * Write failures are swallowed; CheckRepairResult then reads the association back, and extensions
 * that fail it collect in the static FailedRepairList, which this class does not clear.
 */
using RalraVan.Common;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RalraVan.Model
{
    public class FileTypeRegInfo
    {
        public string ExtendName { get; set; }
        public string Description { get; set; }
        public string DefaultIcon { get; set; }
        public string AppPath { get; set; }
        public string OpenDesc { get; set; }
        public string RegistryName { get; set; }

        /// <summary>
        /// Example: for ".project" with executable C:\App\X.exe, DefaultIcon is "C:\App\X.exe,0"
        /// (the first icon resource), Description is "X.exe" and doubles as the ProgId key name,
        /// and RegistryName is the FileExts path ending in \.project under the current user.
        /// </summary>
        public FileTypeRegInfo(string extendName)
        {
            ExtendName = extendName;
            AppPath = Application.ExecutablePath;
            DefaultIcon = AppPath + ",0";
            Description = System.IO.Path.GetFileName(AppPath);
            RegistryName = System.IO.Path.Combine(Constants.USER_CHOICE_REGISTRY, ExtendName);
        }

        /// <summary>
        /// Leaves every property null, so RegisterFileType skips the per-user reset, and the later
        /// writes with null names throw and are swallowed.
        /// </summary>
        public FileTypeRegInfo() { }
    }

    public static class AssociateFileExtension
    {
        /// <summary>
        /// Static and shared across calls, so each failed RegisterFileType appends its extension;
        /// repeating a failing repair adds the same extension again.
        /// </summary>
        public static IList<string> FailedRepairList { get; set; } = new List<string>();

        /// <summary>
        /// Check if the given file extension registered
        /// </summary>
        /// <param name="extendName"></param>
        /// <returns>The check result of the given file extension</returns>
        public static bool FileTypeRegistered(string extendName)
        {
            // Only tests that the extension key exists under HKEY_CLASSES_ROOT; neither its
            // default value nor an open command is checked.
            RegistryKey info = Registry.ClassesRoot.OpenSubKey(extendName);
            if (info != null)
            {
                return true;
            }
            else return false;
        }

        /// <summary>
        ///  Register a file extension.
        /// </summary>
        public static void RegisterFileType(FileTypeRegInfo regInfo)
        {
            bool isSuccessRepaired;

            try
            {
                if (regInfo.RegistryName != null)
                {
                    using (RegistryKey key = Registry.CurrentUser.OpenSubKey(regInfo.RegistryName, true))
                    {
                        if (key != null)
                        {
                            // Removing UserChoice drops the user's explicit default-program choice
                            // for this extension, so the association under HKEY_CLASSES_ROOT
                            // applies. Passing false means a subkey that is already missing is not
                            // an error.
                            if (key.OpenSubKey("UserChoice") != null)
                            {
                                key.DeleteSubKey("UserChoice", false);
                            }

                            if (key.OpenSubKey("OpenWithList") != null)
                            {
                                key.DeleteSubKey("OpenWithList", false);
                            }

                            // OpenWithList is rebuilt with a single entry "a" naming the launcher
                            // executable, and MRUList "a" puts that entry first.
                            using (RegistryKey item = key.CreateSubKey("OpenWithList"))
                            {
                                item.SetValue("a", "BribeLor-AX Launcher.exe", RegistryValueKind.String);
                                item.SetValue("MRUList", "a", RegistryValueKind.String);
                            }

                            if (key.OpenSubKey("OpenWithProgids") != null)
                            {
                                key.DeleteSubKey("OpenWithProgids", false);
                            }

                            using (RegistryKey item = key.CreateSubKey("OpenWithProgids"))
                            {
                                // An empty value of kind None lists the name as an OpenWithProgids
                                // candidate; only the value name matters.
                                item.SetValue("BribeLor-AX Launcher.exe", new byte[0], RegistryValueKind.None);
                            }
                        }
                    }
                }

                // Register file type.
                using (RegistryKey classesRoot = Registry.ClassesRoot.CreateSubKey(regInfo.ExtendName))
                {
                    // The extension's default value is the ProgId, here the executable's file
                    // name, which CheckRepairResult reads back.
                    classesRoot?.SetValue("", regInfo.Description);
                }

                // Register description.
                RegistryKey reg = Registry.ClassesRoot.CreateSubKey(regInfo.Description);

                // Register default icon.
                using (RegistryKey item = reg?.CreateSubKey(Constants.DEFAULT_ICON))
                {
                    item?.SetValue("", regInfo.DefaultIcon);
                }

                // Register open command.
                using (RegistryKey item = reg?.CreateSubKey(Constants.OPEN_COMMAND_KEY))
                {
                    // Example: C:\App\X.exe gives the command C:\App\X.exe --open --project="%1"
                    // under HKEY_CLASSES_ROOT\X.exe\shell\open\command.
                    item?.SetValue("", regInfo.AppPath + Constants.COMMAND_LINE_PARAMETERS);
                }

                // Register to applications.
                RegistryKey applications = Registry.ClassesRoot.CreateSubKey(Constants.APPLICATIONS_KEY);
                // Example: Description X.exe gives Applications\X.exe\shell\open\command, holding
                // the same command line.
                using (RegistryKey item = applications?.CreateSubKey(String.Format(Constants.APP_SHELL_COMMAND, regInfo.Description)))
                {
                    item?.SetValue("", regInfo.AppPath + Constants.COMMAND_LINE_PARAMETERS);
                }
            }
            catch { }

            // Verification runs even after a swallowed exception, so a partial write is reported
            // through FailedRepairList instead of being thrown.
            isSuccessRepaired = CheckRepairResult(regInfo);

            if (!isSuccessRepaired)
            {
                FailedRepairList.Add(regInfo.ExtendName);
            }
        }

        /// <summary>
        /// Follows the association as it is stored under HKEY_CLASSES_ROOT: the extension's default
        /// value names a ProgId, and that ProgId must have a non-empty shell\open\command default.
        /// A missing key makes Registry.GetValue return null and so false, and any exception also
        /// gives false. The command's text is not compared with AppPath.
        /// </summary>
        public static bool CheckRepairResult(FileTypeRegInfo regInfo)
        {
            try
            {
                // Path.Combine gives a full key path such as HKEY_CLASSES_ROOT\.project, which
                // Registry.GetValue accepts; a null valueName reads the default value.
                string extensionKey = System.IO.Path.Combine(Constants.DEFAULT_APP, regInfo.ExtendName);
                string ProgramName_ProgId = (string)Registry.GetValue(extensionKey, null, null);

                if (string.IsNullOrEmpty(ProgramName_ProgId))
                {
                    return false;
                }

                string ProgramIdKey = Constants.DEFAULT_APP + "\\" + ProgramName_ProgId + "\\" + "shell\\open\\command";
                string ProgramIdValue = (string)Registry.GetValue(ProgramIdKey, null, null);

                if (string.IsNullOrEmpty(ProgramIdValue))
                {
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }

        }
    }
}
