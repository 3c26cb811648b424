namespace PELTELOR.ElreVia.DeviceEditorJ1939
{
    /// <summary>
    /// Numbers of the J1939 device editor.
    /// </summary>
    public static class J1939Constants
    {
        /// <summary>Module type of the J1939 connector of a CAN device, whose status page gets the J1939 control.</summary>
        public const int DEVICE_TYPE = 171;
    }
}
