using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// The parameter version that the device editors ask for.
    /// </summary>
    [ReleasedInterface]
    public interface IParameter16 : IParameter13
    {
    }
}
