/*
 * Turns error codes from the native gateway client into typed exceptions with localised messages,
 * and holds size limits and identifiers used with that native layer. ThrowResultException picks
 * the exception class and message by error group, using texts from Strings. For the channel-loss
 * group it asks GetCustomNotConnectedText, which checks the OEM customisation through
 * APEnvironment and falls back to the resource text.
 */
using System;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.Core.Security;

namespace PELTELOR.ElreVia.DefaultGatewayClient
{
    internal class Utils
    {
        public const int CRYPT_HEADER_SIZE = 24;
        /// <summary>
        /// 16384 is the record limit; the 16040 payload limit below plus the 344 header limit adds
        /// up to exactly this value.
        /// </summary>
        public const int CMPOPENSSL_MAX_RECORD_SIZE = 16384;
        public const int CMPOPENSSL_MAX_HEADER_SIZE = 344;

        public static readonly Guid GUID_DRIVERTCPIP = new Guid(0x1A8061B1, 0xCBEF, 0x4374, 0x91, 0x0E, 0x34, 0x75, 0x8A, 0x8B, 0x91, 0x4C);
        /// <summary>
        /// All bits set in a 32-bit handle.
        /// </summary>
        public static readonly uint INVALID_HANDLE = 0xFFFFFFFF;
        /// <summary>
        /// Unlike the constants above, this is a writable static field, so any code that changes it
        /// changes the limit for every caller.
        /// </summary>
        public static int CMPOPENSSL_MAX_PAYLOAD_SIZE = 16040;

        /// <summary>
        /// Never returns. Every path throws, including a code the enum defines as success, so call
        /// this only after the result is known to be an error.
        /// </summary>
        internal static void ThrowResultException(GwClient.ERROR errResult)
        {
            // Each case throws, so no case falls through into the checks after the switch.
            switch (errResult)
            {
                case GwClient.ERROR.ERR_GATEWAY_CONNECTION_CLOSED:
                    throw new GWNotConnectedException(Strings.ErrGwConnectionClosed);
                case GwClient.ERROR.ERR_CHANNEL_INVALID_HANDLE:
                case GwClient.ERROR.ERR_CHANNEL_NOT_OPEN:
                case GwClient.ERROR.ERR_CHANNEL_CLOSED:
                case GwClient.ERROR.ERR_CHANNEL_TARGET_NOT_CONNECTED:
                case GwClient.ERROR.ERR_CHANNEL_TARGET_DISCONNECTED:
                case GwClient.ERROR.ERR_CHANNEL_TARGET_UNREACHABLE:
                    // All channel-level loss codes share one exception whose text may be
                    // overridden per device.
                    throw new DeviceNotConnectedException(GetCustomNotConnectedText());
                case GwClient.ERROR.ERR_CHANNEL_NO_MORE_CHANNELS:
                    throw new DeviceNoMoreChannelsException(Strings.ErrNumChannels);
                // Network failures of this group all become OnlineManagerException with their own
                // message, except ERR_NET_NOT_CONNECTED, which is grouped with the gateway-closed
                // case as GWNotConnectedException.
                case GwClient.ERROR.ERR_NET_FAILED:
                    throw new OnlineManagerException(Strings.ErrNetFailed);
                case GwClient.ERROR.ERR_NET_MSG_SIZE:
                    throw new OnlineManagerException(Strings.ErrNetMsgSize);
                case GwClient.ERROR.ERR_NET_NO_ROUTE:
                    throw new OnlineManagerException(Strings.ErrNetNoRoute);
                case GwClient.ERROR.ERR_NET_NOT_CONNECTED:
                    throw new GWNotConnectedException(Strings.ErrNetNotConnected);
                case GwClient.ERROR.ERR_NET_INVALID_PKG:
                    throw new OnlineManagerException(Strings.ErrNetInvalidPkg);
                case GwClient.ERROR.ERR_NET_TIMEOUT:
                    throw new OnlineManagerException(Strings.ErrNetTimeout);
                case GwClient.ERROR.ERR_NET_PROTOCOL_ID:
                    throw new OnlineManagerException(Strings.ErrNetProtocolID);
                // Both checksum codes share one message, so the caller cannot tell the request
                // checksum from the response checksum.
                case GwClient.ERROR.ERR_CHANNEL_CHECKSUM:
                case GwClient.ERROR.ERR_CHANNEL_RESPONSE_CHECKSUM:
                    throw new DeviceConnectionTerminatedException(Strings.ErrConnectionClosedChecksum);
                case GwClient.ERROR.ERR_CHANNEL_INVALID_SESSION:
                    throw new DeviceConnectionTerminatedException(Strings.ErrConnectionClosedInvalidSession);
                case GwClient.ERROR.ERR_TLS_FAILED:
                case GwClient.ERROR.ERR_TLS_HANDSHAKE_FAILED:
                case GwClient.ERROR.ERR_TLS_CERTIFICATE_INVALID:
                case GwClient.ERROR.ERR_TLS_CERTIFICATE_EXPIRED:
                case GwClient.ERROR.ERR_TLS_CERTIFICATE_UNTRUSTED:
                case GwClient.ERROR.ERR_TLS_READ_FAILED:
                case GwClient.ERROR.ERR_TLS_WRITE_FAILED:
                case GwClient.ERROR.ERR_TLS_SHUTDOWN_FAILED:
                    // The enum member name is put into the message so the TLS cause stays visible.
                    throw new TlsCommunicationException(string.Format(Strings.ErrTls_GeneralError, Enum.GetName(typeof(GwClient.ERROR), errResult)));
                // These two codes keep their numeric value inside the exception, so callers can
                // check it in addition to reading the message.
                case GwClient.ERROR.ERR_CHANNEL_ENCRYPTION_NOT_READY:
                    throw new OnlineManager2Exception(Strings.Err_CHS_EncryptionNotReadyYet, (int)errResult);
                case GwClient.ERROR.ERR_CHANNEL_UNENCRYPTED_COMM_NOT_SUPPORTED:
                    throw new OnlineManager2Exception(Strings.Err_CHS_UnencryptedCommNotSupported, (int)errResult);
            }

            // Defined codes are reported by name. Codes outside the enum, such as newer native
            // values, fall through to the numeric message below.
            if (Enum.IsDefined(typeof(GwClient.ERROR), (int)errResult))
                throw new DeviceConnectionTerminatedException(string.Format(Strings.ErrCommunicationErrorByName, errResult));
            // Only reached for values that are not members of the enum; the message then shows the
            // raw int, since there is no name to show.
            throw new DeviceConnectionTerminatedException(string.Format(Strings.ErrCommunicationErrorByNumber, (int)errResult));
        }

        //use the device defined overwritten text, if any
        internal static string GetCustomNotConnectedText()
        {
            string text = Strings.ErrDeviceConnectionClosed;
            string environmentValue;
            // EnvironmentForCustomizationOrNull is read twice, and each read builds a new wrapper.
            // It is null when the engine is not an IEngine3 or has no OEM customisation. A value
            // that is empty or only whitespace is ignored, so the resource text stays.
            if (APEnvironment.EnvironmentForCustomizationOrNull != null && APEnvironment.EnvironmentForCustomizationOrNull.TryGetValue(ApplicationObject.EnvironmentKeys.OnlineManager, ApplicationObject.EnvironmentKeys.ValNotConnectedExceptionText, out environmentValue) && !string.IsNullOrWhiteSpace(environmentValue))
            {
                text = environmentValue;
            }
            return text;
        }
    }
}
