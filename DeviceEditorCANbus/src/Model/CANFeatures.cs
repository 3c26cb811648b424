namespace PELTELOR.ElreVia.DeviceEditorCANbus
{
    /// <summary>
    /// The CANopen stack features that a configuration uses; the ones not used are left out of
    /// the build through the compiler defines of CANCompilerHelper.
    /// </summary>
    public class CANFeatures
    {
        public bool bConditionalCompile;
        public bool bDeviceScan;
        public bool bHeartbeat;
        public bool bHeartbeatProducing;
        public bool bModularDevices;
        public bool bNodeguarding;
        public bool bSyncPDOs;
        public bool bAsyncPDOs;
        public bool bSyncProducing;
        public bool bDiagStrings;
        public bool bTimeProducing;
        public bool bRedundancy;

        public void EnableAll()
        {
            bDeviceScan = bHeartbeat = bHeartbeatProducing = bModularDevices = bNodeguarding = true;
            bSyncPDOs = bAsyncPDOs = bSyncProducing = bDiagStrings = bTimeProducing = true;
        }

        /// <summary>A feature is used when one of the managers uses it.</summary>
        public void Merge(CANFeatures other)
        {
            if (other == null)
                return;
            bDeviceScan |= other.bDeviceScan;
            bHeartbeat |= other.bHeartbeat;
            bHeartbeatProducing |= other.bHeartbeatProducing;
            bModularDevices |= other.bModularDevices;
            bNodeguarding |= other.bNodeguarding;
            bSyncPDOs |= other.bSyncPDOs;
            bAsyncPDOs |= other.bAsyncPDOs;
            bSyncProducing |= other.bSyncProducing;
            bDiagStrings |= other.bDiagStrings;
            bTimeProducing |= other.bTimeProducing;
            bRedundancy |= other.bRedundancy;
            bConditionalCompile &= other.bConditionalCompile;
        }

        /// <summary>Equal when the same features are used, which gives the same compiler defines.</summary>
        public override bool Equals(object obj)
        {
            CANFeatures other = obj as CANFeatures;
            return other != null && bDeviceScan == other.bDeviceScan && bHeartbeat == other.bHeartbeat
                && bHeartbeatProducing == other.bHeartbeatProducing && bModularDevices == other.bModularDevices
                && bNodeguarding == other.bNodeguarding && bSyncPDOs == other.bSyncPDOs && bAsyncPDOs == other.bAsyncPDOs
                && bSyncProducing == other.bSyncProducing && bDiagStrings == other.bDiagStrings && bTimeProducing == other.bTimeProducing;
        }

        public override int GetHashCode()
        {
            return 0;
        }
    }
}
