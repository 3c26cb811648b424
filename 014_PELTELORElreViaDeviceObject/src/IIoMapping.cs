using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// How a data element is mapped to IEC addresses and variables.
    /// </summary>
    [ReleasedInterface]
    public interface IIoMapping
    {
    }
}
