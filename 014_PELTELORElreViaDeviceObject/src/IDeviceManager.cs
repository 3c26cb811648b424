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
        event EventHandler<DeviceCancelEventArgs> DeviceUpdating;

        /// <summary>A device was updated to another description.</summary>
        event EventHandler<DeviceEventArgs> DeviceUpdated;
    }
}
