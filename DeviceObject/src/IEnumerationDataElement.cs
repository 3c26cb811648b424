using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// A data element of an enumeration type: its values, and the IEC value of each.
    /// </summary>
    [ReleasedInterface]
    public interface IEnumerationDataElement : IDataElement
    {
        IEnumerationValue[] EnumerationValues { get; }
        string GetValueForEnumeration(IEnumerationValue enumValue);
    }
}
