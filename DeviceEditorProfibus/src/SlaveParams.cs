using PELTELOR.ElreVia.DeviceEditorProfibus.Data;

namespace PELTELOR.ElreVia.DeviceEditorProfibus
{
    /// <summary>The parameters of a DP slave.</summary>
    public static class SlaveParams
    {
        /// <summary>The slave's parameter telegram data (structured; SlavePrmDataComponents).</summary>
        public static readonly ParamDescription SlavePrmData = new ParamDescription(100, "SlavePrmData", "STRUCT");

        /// <summary>The standard diagnosis that the slave reports: station status bytes 1 to 3 (byte 1 lowest).</summary>
        public static readonly ParamDescription StationStatus = new ParamDescription(200, "StationStatus", "DWORD");
    }
}
