using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// A value of an enumeration type, as the description names it.
    /// </summary>
    [ReleasedInterface]
    public interface IEnumerationValue
    {
        string Identifier { get; }

        string VisibleName { get; }

        string Description { get; }
    }
}
