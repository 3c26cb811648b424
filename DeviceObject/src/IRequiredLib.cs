using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>A library that a device's driver needs, with the function block instances it makes of it.</summary>
    [ReleasedInterface]
    public interface IRequiredLib
    {
        IFbInstanceList2 FbInstances { get; }

        string LibName { get; }

        string Version { get; }

        string Vendor { get; }
    }
}
