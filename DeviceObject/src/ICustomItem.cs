using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// properties of a custom item (aka device module scripting extension), the basic type for a device's or connector's ICustomItemList
    /// </summary>
    [ReleasedInterface]
    public interface ICustomItem
    {
        /// <summary>
        /// item name as seen in information or parameter custom extension, for instance "AddressProvider" or "DiagnosisChannel"
        /// </summary>
        string Name { get; }

        /// <summary>
        /// item data as seen in information or parameter custom extension, for instance a script URL or a disagnosis channel name
        /// </summary>
        string Data { get; }
    }
}
