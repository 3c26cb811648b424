using System.IO;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Device;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// The installed device descriptions; a system instance, served under this interface's full name.
    /// </summary>
    [ReleasedInterface]
    public interface IDeviceRepository
    {
        IList<IRepositorySource> Sources { get; }

        IDeviceIdentification CreateDeviceIdentification(int nType, string stId, string stVersion);

        /// <summary>Returns the installed description with this identification, or null.</summary>
        IDeviceDescription GetDevice(IDeviceIdentification identification);

        IDeviceDescription[] GetAllDevices();

        /// <summary>The installed descriptions that the filter matches; all of them for a null filter.</summary>
        IDeviceCollection GetAllDevices(IDeviceCatalogueFilter filter);

        /// <summary>
        /// Installs the device description that the stream holds in the source; stPath is where its
        /// files came from. Returns the identification of the installed device.
        /// </summary>
        IDeviceIdentification ImportDevice(Stream stream, IRepositorySource source, string stPath);

        /// <summary>A description was installed, updated or removed (plug-ins drop what they derived from it).</summary>
        event DescriptionEventHandler DescriptionInstalled;

        event DescriptionEventHandler DescriptionUpdated;

        event DescriptionEventHandler DescriptionUninstalled;

        /// <summary>An installed description is about to be overwritten by another of its identification; a handler may cancel.</summary>
        event DescriptionCancelEventHandler DescriptionUpdating;
    }
}
