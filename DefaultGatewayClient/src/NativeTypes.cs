using System;
using System.Runtime.InteropServices;

namespace PELTELOR.ElreVia.DefaultGatewayClient
{
    /// <summary>The state of an asynchronous call of the native gateway client: its handle and result.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct ASYNCRESULT
    {
        public IntPtr pUser;
        public UInt32 hRequest;
        public Int32 nResult;
    }

    /// <summary>A GUID as the native gateway client passes it.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct GUID
    {
        public UInt32 Data1;
        public UInt16 Data2;
        public UInt16 Data3;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] Data4;

        public Guid ToGuid()
        {
            return new Guid(unchecked((int)Data1), unchecked((short)Data2), unchecked((short)Data3), Data4);
        }
    }

    /// <summary>The parameters that a communication driver takes (count and native array).</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct PARAMDEFLIST
    {
        public Int32 nNumParams;
        public IntPtr pParams;
    }

    /// <summary>The quality of service asked for a channel: priority and timeout in milliseconds.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct CHANNELQOS
    {
        public UInt16 wPriority;
        public UInt32 dwTimeout;
    }

    /// <summary>What the gateway tells of a node it found.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct GWCLIENTNODEINFO
    {
        public Int32 nMaxChannels;
        public UInt32 dwTargetType;
        public UInt32 dwTargetId;
        public UInt32 dwTargetVersion;
    }
}
