using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// The devices that a filter of the device manager selects, kept up to date.
    /// </summary>
    [ReleasedInterface]
    public interface IDeviceManagerBuffer
    {
        ICollection<Guid> DeviceGuids { get; }
    }
}
