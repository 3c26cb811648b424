using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceCommunicationEditor;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Device module companion object: access properties of a project related connection.
    /// For an object at hand, there must be exactly one such interface for each IGateway.
    /// </summary>
    [ReleasedInterface]
    public interface ICommunicationSettings3 : ICommunicationSettings2, ICommunicationSettings
    {
        /// <summary> Filter option of the communication settings dialog.</summary>
        /// <since>3.5.1.40</since>
        CommSettingFilterEnum CommunicationSettingFilter { get; set; }

        /// <summary> Sorting option of the communication settings dialog.</summary>
        /// <since>3.5.1.40</since>
        CommSettingSortingEnum CommunicationSettingSorting { get; set; }
    }
}
