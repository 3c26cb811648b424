using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// A reference to a text of a parameter set's string table.
    /// </summary>
    [ReleasedInterface]
    public interface IStringRef
    {
    }
}
