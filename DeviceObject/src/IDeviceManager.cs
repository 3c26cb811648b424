using System;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Keeps track of the devices of the open projects.
    /// </summary>
    [ReleasedInterface]
    public interface IDeviceManager
    {
        /// <summary>A device is about to be updated to another description.</summary>
        event DeviceCancelEventHandler DeviceUpdating;

        /// <summary>Raised after a device of a project was updated to another description and stored.</summary>
        event DeviceEventHandler DeviceUpdated;

        /// <summary>A device plugged into a slot of another.</summary>
        event DeviceEventHandler DevicePlugged;

        /// <summary>The device object of the project with its connectors.</summary>
        /// <summary>The PLC device of the object: the topmost device above it (or itself); null outside a device.</summary>
        Core.Objects.IMetaObjectStub GetPlcDevice(int nProjectHandle, Guid objectGuid);

        IDeviceManagerInfo CreateInfo(int nProjectHandle, Guid objectGuid);

        /// <summary>The devices of the primary project that the predicate takes, found anew on each read.</summary>
        IDeviceManagerBuffer CreateDeviceBuffer(Predicate<IDeviceManagerInfo> predicate);
    }
}
