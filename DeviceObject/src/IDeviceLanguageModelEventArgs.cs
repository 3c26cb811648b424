using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Event data of a device that supplies its language model.
    /// </summary>
    [ReleasedInterface]
    public interface IDeviceLanguageModelEventArgs
    {
    }
}
