namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice
{
    /// <summary>
    /// The subindices of a CANopen PDO communication parameter object (16#1400.., 16#1800..).
    /// </summary>
    public enum PDO_COMM : uint
    {
        COB_ID_USED_BY_PDO = 1,
        TRANSMISSION_TYPE = 2,
        INHIBIT_TIME = 3,
        RESERVED = 4,
        EVENT_TIMER = 5
    }
}
