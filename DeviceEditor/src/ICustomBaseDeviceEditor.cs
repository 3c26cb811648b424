namespace PELTELOR.ElreVia.DeviceEditor
{
    /// <summary>
    /// A device editor that builds its own pages instead of the generic ones.
    /// </summary>
    public interface ICustomBaseDeviceEditor
    {
    }
}
