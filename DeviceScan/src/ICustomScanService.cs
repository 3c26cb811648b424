using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceScan
{
    /// <summary>
    /// Asks a device for the modules on its bus.
    /// </summary>
    public interface ICustomScanService : IDisposable
    {
        /// <summary>Connects to the device; false when it cannot be reached.</summary>
        bool Connect(IDeviceObject rootDevice);

        /// <summary>Runs the scan of the bus of the connector of that module type.</summary>
        IServiceReader OpenScanService(UInt16 moduleType);

        /// <summary>The modules of a scan's reply.</summary>
        List<IScanConnector> ParseScanResult(IServiceReader reader);

        void Disconnect();
    }
}
