namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice
{
    /// <summary>
    /// CANopen object dictionary indices of the PDO parameters, and the default COB-ID bases of the
    /// four receive and four transmit PDOs (the node ID is added to them).
    /// </summary>
    public enum PDOIndex : uint
    {
        Index180 = 0x180,
        Index200 = 0x200,
        Index280 = 0x280,
        Index300 = 0x300,
        Index380 = 0x380,
        Index400 = 0x400,
        Index480 = 0x480,
        Index500 = 0x500,
        Index1400 = 0x1400,
        Index15FF = 0x15FF,
        Index1600 = 0x1600,
        Index17FF = 0x17FF,
        Index1800 = 0x1800,
        Index19FF = 0x19FF,
        Index1A00 = 0x1A00
    }
}
