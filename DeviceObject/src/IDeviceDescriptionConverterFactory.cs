using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Makes converters of one kind of device file (for example EDS) into device descriptions.
    /// </summary>
    [ReleasedInterface]
    public interface IDeviceDescriptionConverterFactory
    {
        IDeviceDescriptionConverter Create();
    }
}
