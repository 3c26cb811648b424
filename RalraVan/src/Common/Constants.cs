/*
 * Shared string constants for registry paths, command-line arguments and names used when
 * associating file types and searching installations. APP_SHELL_COMMAND is a format string whose
 * {0} takes a name, and COMMAND_LINE_PARAMETERS is appended to an executable path; the shell
 * replaces %1 with the opened file's path.
 */
using Microsoft.Win32;
using System.Windows.Controls;


namespace RalraVan.Common
{
    public static class Constants
    {
        public static readonly string APPLICATIONS_KEY = "Applications";
        public static readonly string APP_SHELL_COMMAND = @"{0}\shell\open\command";
        public static readonly string COMMAND_LINE_PARAMETERS = @" --open --project=""%1""";
        public static readonly string ELREVIA_OPEN_COMMAND_KEY = @"elrevia\shell\open\command";
        public static readonly string DEFAULT_ICON = @"DefaultIcon";
        public static readonly string DEFAULT_APP = @"HKEY_CLASSES_ROOT";
        public static readonly string DIA_INSTALLER = "DIAInstaller";
        public static readonly string DOWNLOAD_LINK = @"https://download.example/";
        public static readonly string OPEN_COMMAND_KEY = @"shell\open\command";
        public static readonly string USER_CHOICE_REGISTRY = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\FileExts\";
    }
}
