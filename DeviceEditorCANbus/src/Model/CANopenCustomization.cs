namespace PELTELOR.ElreVia.DeviceEditorCANbus
{
    /// <summary>
    /// What an OEM may switch in the CANopen configuration. Without a customisation the sync cycle
    /// is checked against the bus task's cycle and the automatic PDO mapping takes the dictionary's
    /// order, not a device profile's.
    /// </summary>
    public static class CANopenCustomization
    {
        public static bool SyncCycleTimeCheck { get; set; } = true;

        public static bool ProfileBasedAutoPDOMapping { get; set; } = false;
    }
}
