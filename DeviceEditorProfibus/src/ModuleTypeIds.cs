using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorProfibus
{
    /// <summary>The module types of the PROFIBUS DP connectors.</summary>
    internal static class ModuleTypeIds
    {
        public const int DpMaster = DeviceCategoryIds.PROFIBUS_DP_MASTER;
        public const int DpSlave = DeviceCategoryIds.PROFIBUS_DP_SLAVE;
        /// <summary>A module of a modular DP slave.</summary>
        public const int DpModuleSlave = DeviceCategoryIds.PROFIBUS_DP_MODULE;
    }
}
