using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Device;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor
{
    /// <summary>The images of the communication settings that a plug-in may supply for a device.</summary>
    public enum CustomImageType
    {
        NodeIdentification,
        NgwIdentification,
        PortMasterIdentification
    }

    /// <summary>Supplies the images or icons of the communication settings of a device.</summary>
    [ReleasedInterface]
    public interface ICustomImageProvider
    {
        /// <summary>An Image or Icon of the kind for the device; null for none.</summary>
        object GetCustomImageOrIcon(CustomImageType imageType, IDeviceIdentification deviceid);
    }
}
