using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>The device object version that the EtherNet/IP scanner notification asks for.</summary>
    [ReleasedInterface]
    public interface IDeviceObject10 : IDeviceObject6
    {
    }
}
