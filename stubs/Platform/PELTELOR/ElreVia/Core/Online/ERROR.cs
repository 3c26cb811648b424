// Stand-in for the IDE platform: the result codes of the controller's online services.
namespace PELTELOR.ElreVia.Core.Online
{
    public enum ERROR
    {
        Ok = 0,
        Failed = 1,
        NotSupported = 2,
        OperationDenied = 3,
        Duplicate = 4,
        NoObject = 5,
        AppNotCreated = 0x10,
        AppBPConditionTooComplex = 0x20,
        AppBPInterpCodeTooComplex = 0x21,
        AppBPBreakpointNotSet = 0x22,
        AppBPBreakpointNotDeleted = 0x23,
        L7UnknownCmdGrp = 0x30,
        L7UnknownCmd = 0x31,
        NetFailed = 0x40,
        NetMsgSize = 0x41,
        NetNoRoute = 0x42,
        NetNotConnected = 0x43,
        NetPkgInvalid = 0x44,
        NetTimeout = 0x45,
        NetProtocolid = 0x46,
        TLS_INTERNAL = 0x50,
        TLS_IO_CONNECTION_CLOSED = 0x51,
        TLS_IO_RETRY = 0x52,
        TLS_IO_SYSTEM = 0x53,
        TLS_RAND_NOT_INIT = 0x54,
        TLS_CERT_INVALID = 0x55,
        TLS_CERT_SELFSIGNED = 0x56,
        TLS_CERT_EXPIRED = 0x57,
        CHSEncryptionNotReadyYet = 0x60,
        CHSProtocol = 0x61
    }
}
