// The strings of this assembly, read from Strings.resx.
using System.Globalization;
using System.Resources;

namespace PELTELOR.ElreVia.OnlineManager
{
    internal class Strings
    {
        private static ResourceManager s_resourceMan;

        internal static ResourceManager ResourceManager => s_resourceMan ?? (s_resourceMan = new ResourceManager("PELTELOR.ElreVia.OnlineManager.Strings", typeof(Strings).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string AppInvalidException => ResourceManager.GetString("AppInvalidException", Culture);

        internal static string BreakpointCodeTooComplex => ResourceManager.GetString("BreakpointCodeTooComplex", Culture);

        internal static string BreakpointConditionTooComplex => ResourceManager.GetString("BreakpointConditionTooComplex", Culture);

        internal static string BreakpointNotDeleted => ResourceManager.GetString("BreakpointNotDeleted", Culture);

        internal static string BreakpointNotSet => ResourceManager.GetString("BreakpointNotSet", Culture);

        internal static string CommunicationErrorByName => ResourceManager.GetString("CommunicationErrorByName", Culture);

        internal static string CommunicationErrorByNumber => ResourceManager.GetString("CommunicationErrorByNumber", Culture);

        internal static string ErrNetFailed => ResourceManager.GetString("ErrNetFailed", Culture);

        internal static string ErrNetInvalidPkg => ResourceManager.GetString("ErrNetInvalidPkg", Culture);

        internal static string ErrNetMsgSize => ResourceManager.GetString("ErrNetMsgSize", Culture);

        internal static string ErrNetNoRoute => ResourceManager.GetString("ErrNetNoRoute", Culture);

        internal static string ErrNetNotConnected => ResourceManager.GetString("ErrNetNotConnected", Culture);

        internal static string ErrNetProtocolID => ResourceManager.GetString("ErrNetProtocolID", Culture);

        internal static string ErrNetTimeout => ResourceManager.GetString("ErrNetTimeout", Culture);

        internal static string ErrTls_GeneralError => ResourceManager.GetString("ErrTls_GeneralError", Culture);

        internal static string Err_CHS_EncryptionNotReadyYet => ResourceManager.GetString("Err_CHS_EncryptionNotReadyYet", Culture);

        internal static string Err_CHS_UnencryptedCommNotSupported => ResourceManager.GetString("Err_CHS_UnencryptedCommNotSupported", Culture);

        internal static string Err_Duplicate => ResourceManager.GetString("Err_Duplicate", Culture);

        internal static string Err_OperationDenied => ResourceManager.GetString("Err_OperationDenied", Culture);

        internal static string L7UnknownCmdException => ResourceManager.GetString("L7UnknownCmdException", Culture);
    }
}
