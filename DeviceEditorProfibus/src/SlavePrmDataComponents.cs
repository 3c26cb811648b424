using PELTELOR.ElreVia.DeviceEditorProfibus.Data;

namespace PELTELOR.ElreVia.DeviceEditorProfibus
{
    /// <summary>The components of a DP slave's parameter data.</summary>
    public static class SlavePrmDataComponents
    {
        /// <summary>The groups (sync/freeze) the slave belongs to: group N is bit N-1.</summary>
        public static readonly ParamDescription group = new ParamDescription(0, "group", "BYTE");
    }
}
