/*
 * Bit flags, one bit per CANopen service or option, that combine into the SupportedFunctions value
 * of a device description; test a bit with HasFlag or a bitwise AND.
 */
using System;

namespace PELTELOR.ElreVia.EdsFiles
{
    /// <summary>
    /// The CANopen functions that a device description supports (CanEdsFile.SupportedFunctions).
    /// </summary>
    [Flags]
    public enum EnumSupportedFunctions
    {
        /// <summary>
        /// None is zero, so HasFlag(None) is true for every value; compare with equality to test
        /// for no functions.
        /// </summary>
        None = 0,
        Nodeguarding_Supported = 1 << 0,
        HeartbeatConsuming_Supported = 1 << 1,
        HeartbeatProducing_Supported = 1 << 2,
        TimeStamp_Supported = 1 << 3,
        Time29BitCOBID = 1 << 4,
        TimeHighResolution = 1 << 5,
        Sync_Supported = 1 << 6,
        Sync29BitCOBID = 1 << 7,
        EMCY_Supported = 1 << 8,
        EMCY29BitCOBID = 1 << 9,
        InhibitTimeAvailable = 1 << 10,
        SyncWindowLengthAvailable = 1 << 11,
        SimpleBootupMaster = 1 << 12,
        SimpleBootupSlave = 1 << 13,
        MultipleSDOChannelsSupported = 1 << 14,
        RXPDO = 1 << 15,
        TXPDO = 1 << 16,
        RXPDOMapping = 1 << 17,
        TXPDOMapping = 1 << 18,
        DynamicChannelsSupported = 1 << 19,
        /// <summary>
        /// The highest bit is 20, so every combination fits in the default int underlying type.
        /// </summary>
        GroupMessagingSupported = 1 << 20
    }
}
