using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>A device object with the data types that its description declares.</summary>
    [ReleasedInterface]
    public interface IDeviceObject14 : IDeviceObject10
    {
        ITypeList TypeDefinitions { get; }
    }
}
