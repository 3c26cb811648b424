using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// A parameter that can be kept out of the download to the device (a setting only the project
    /// uses, such as the name of a group).
    /// </summary>
    [ReleasedInterface]
    public interface IParameter5 : IParameter4
    {
    }
}
