using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    [ReleasedInterface]
    public interface IDriverInfo
    {
        /// <summary>The libraries that the driver needs.</summary>
        IRequiredLibsList2 RequiredLibs { get; }
    }
}
