using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// The I/O driver settings of a connector.
    /// </summary>
    [ReleasedInterface]
    public interface IDriverInfo
    {
    }
}
