namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// A device description converter that also re-imports the descriptions of installed devices.
    /// </summary>
    public interface IDeviceDescriptionConverter3 : IDeviceDescriptionConverter
    {
    }
}
