namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// A device description converter, as the EtherCAT plug-in's converter names it; the repository
    /// uses it as an IDeviceDescriptionConverter.
    /// </summary>
    public interface IDeviceDescriptionConverter4 : IDeviceDescriptionConverter
    {
    }
}
