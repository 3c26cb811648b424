using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    [ReleasedInterface]
    public interface IDriverInfo4 : IDriverInfo3
    {
        /// <summary>Whether the device's I/O is updated while the PLC stops.</summary>
        bool UpdateIOsInStop { get; }
    }
}
