// The strings of this assembly, read from Strings.resx.
using System.Globalization;
using System.Resources;

namespace PELTELOR.ElreVia.DefaultGatewayClient
{
    internal class Strings
    {
        private static ResourceManager s_resourceMan;

        internal static ResourceManager ResourceManager => s_resourceMan ?? (s_resourceMan = new ResourceManager("PELTELOR.ElreVia.DefaultGatewayClient.Strings", typeof(Strings).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string ErrCommunicationErrorByName => ResourceManager.GetString("ErrCommunicationErrorByName", Culture);

        internal static string ErrCommunicationErrorByNumber => ResourceManager.GetString("ErrCommunicationErrorByNumber", Culture);

        internal static string ErrConnectionClosedChecksum => ResourceManager.GetString("ErrConnectionClosedChecksum", Culture);

        internal static string ErrConnectionClosedInvalidSession => ResourceManager.GetString("ErrConnectionClosedInvalidSession", Culture);

        internal static string ErrDeviceConnectionClosed => ResourceManager.GetString("ErrDeviceConnectionClosed", Culture);

        internal static string ErrGwConnectionClosed => ResourceManager.GetString("ErrGwConnectionClosed", Culture);

        internal static string ErrNetFailed => ResourceManager.GetString("ErrNetFailed", Culture);

        internal static string ErrNetInvalidPkg => ResourceManager.GetString("ErrNetInvalidPkg", Culture);

        internal static string ErrNetMsgSize => ResourceManager.GetString("ErrNetMsgSize", Culture);

        internal static string ErrNetNoRoute => ResourceManager.GetString("ErrNetNoRoute", Culture);

        internal static string ErrNetNotConnected => ResourceManager.GetString("ErrNetNotConnected", Culture);

        internal static string ErrNetProtocolID => ResourceManager.GetString("ErrNetProtocolID", Culture);

        internal static string ErrNetTimeout => ResourceManager.GetString("ErrNetTimeout", Culture);

        internal static string ErrNumChannels => ResourceManager.GetString("ErrNumChannels", Culture);

        internal static string ErrTls_GeneralError => ResourceManager.GetString("ErrTls_GeneralError", Culture);

        internal static string Err_CHS_EncryptionNotReadyYet => ResourceManager.GetString("Err_CHS_EncryptionNotReadyYet", Culture);

        internal static string Err_CHS_UnencryptedCommNotSupported => ResourceManager.GetString("Err_CHS_UnencryptedCommNotSupported", Culture);
    }
}
