namespace PELTELOR.ElreVia.DeviceEditorASInterface
{
    /// <summary>
    /// The four data bits of an ASi slave as inputs (DI0-DI3) and outputs (DO0-DO3); the name is the
    /// name of the bit's channel.
    /// </summary>
    public enum IOBits
    {
        DI0,
        DI1,
        DI2,
        DI3,
        DO0,
        DO1,
        DO2,
        DO3
    }
}
