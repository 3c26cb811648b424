using System.Globalization;
using System.Resources;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor
{
    /// <summary>The texts of the device communication editor (Strings.resx).</summary>
    internal class Strings
    {
        private static readonly ResourceManager s_resourceManager = new ResourceManager("PELTELOR.ElreVia.DeviceCommunicationEditor.Strings", typeof(Strings).Assembly);

        internal static CultureInfo Culture { get; set; }

        private static string Get(string stName) => s_resourceManager.GetString(stName, Culture);

        internal static string AllComponents => Get("AllComponents");
        internal static string ColumnComponent => Get("ColumnComponent");
        internal static string ColumnDescription => Get("ColumnDescription");
        internal static string ColumnSeverity => Get("ColumnSeverity");
        internal static string ColumnTimeStamp => Get("ColumnTimeStamp");
        internal static string DebugCount => Get("DebugCount");
        internal static string Error => Get("Error");
        internal static string ErrorCount => Get("ErrorCount");
        internal static string ErrorExportXml => Get("ErrorExportXml");
        internal static string Error_OutOfMemory => Get("Error_OutOfMemory");
        internal static string ExceptionCount => Get("ExceptionCount");
        internal static string ImportFailed => Get("ImportFailed");
        internal static string InformationCount => Get("InformationCount");
        internal static string LoggerErr_ConnectFailed => Get("LoggerErr_ConnectFailed");
        internal static string LoggerErr_DeviceDisconnected => Get("LoggerErr_DeviceDisconnected");
        internal static string LoggerErr_GetLoggerNames => Get("LoggerErr_GetLoggerNames");
        internal static string LoggerErr_NotSupported => Get("LoggerErr_NotSupported");
        internal static string LoggerErr_Overflow => Get("LoggerErr_Overflow");
        internal static string Logger_StandardLogger => Get("Logger_StandardLogger");
        internal static string OpenFailed => Get("OpenFailed");
        internal static string ToolTipClearLoggerEntries => Get("ToolTipClearLoggerEntries");
        internal static string ToolTipExportButton => Get("ToolTipExportButton");
        internal static string ToolTipImportButton => Get("ToolTipImportButton");
        internal static string WarningCount => Get("WarningCount");
    }
}
