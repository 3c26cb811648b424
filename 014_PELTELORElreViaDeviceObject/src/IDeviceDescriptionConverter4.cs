namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// A device description converter whose messages (ConverterMessage) the caller can collect.
    /// </summary>
    public interface IDeviceDescriptionConverter4 : IDeviceDescriptionConverter
    {
    }
}
