namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice
{
    /// <summary>
    /// Start indices of CANopen object dictionary areas.
    /// </summary>
    public enum CANIndexType : uint
    {
        /// <summary>The transmit PDO communication parameters, 16#1800..16#19FF.</summary>
        Index_18xxh = 0x1800
    }
}
