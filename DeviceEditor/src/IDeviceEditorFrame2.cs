namespace PELTELOR.ElreVia.DeviceEditor
{
    /// <summary>A device editor frame that shows the device editors of its connectors.</summary>
    public interface IDeviceEditorFrame2 : IDeviceEditorFrame
    {
        IBaseDeviceEditor[] BaseDeviceEditors { get; }
    }
}
