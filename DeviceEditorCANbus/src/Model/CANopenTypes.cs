using System.Collections.Generic;

namespace PELTELOR.ElreVia.DeviceEditorCANbus
{
    /// <summary>Access right of an object of a device's object dictionary, as the master sees it.</summary>
    public enum AccessType
    {
        AttrNoAccess,
        AttrReadOnly,
        AttrReadWrite,
        AttrReadWriteOnce,
        AttrReadWriteRead,
        AttrConstant,
        readwrite = AttrReadWrite
    }

    /// <summary>The role of a device in a CAN network, read from its device type (CANHelper.GetCANopenDeviceType).</summary>
    public enum CANopenDeviceType
    {
        NONE,
        CANBUS,
        CANOPEN_MANAGER,
        CANOPEN_REMOTEDEVICE,
        CANOPENSAFETY_REMOTEDEVICE,
        CAN_MODULE
    }

    /// <summary>What a remote device supports, from its parameter CAN_DEVICE_SUPPORTEDFUNCTIONS.</summary>
    public class SupportedFunctions
    {
        public Dictionary<uint, bool> dtBaudrateSupported = new Dictionary<uint, bool>();
        public bool bHeartbeatProducing;
        public bool bHeartbeatConsuming;
        public bool bNodeguarding;
        public bool bEMCY;
        public bool bTIME;
        public bool bSyncProducing;
    }
}
