using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// A parameter with the text that the device's driver reads (for example the number of the
    /// connection that a host parameter belongs to).
    /// </summary>
    [ReleasedInterface]
    public interface IParameter13 : IParameter
    {
        string DriverSpecific { get; set; }
    }
}
