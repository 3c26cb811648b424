using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// What the device manager knows of one device.
    /// </summary>
    [ReleasedInterface]
    public interface IDeviceManagerInfo
    {
        int ProjectHandle { get; }

        Guid ObjectGuid { get; }

        /// <summary>The object itself (a device object for a device).</summary>
        object Object { get; }

        /// <summary>The connectors of that module type.</summary>
        IList<IConnector> FindConnectors(int nModuleType);

        /// <summary>The connectors of that module type and role.</summary>
        IList<IConnector> FindConnectors(int nModuleType, ConnectorRole role);
    }
}
