using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceScan
{
    /// <summary>
    /// Sends commands to the modules on a device's bus while connected.
    /// </summary>
    public class DeviceScanner
    {
        private IParameter _bus;

        public void Connect(IDeviceObject rootDevice)
        {
            _bus = SimulatedBus.Find(rootDevice, -1);
            if (_bus == null)
                throw new OnlineManagerException("The device cannot be reached.");
        }

        /// <summary>Gives the module at the old address the new one; false when no module is at the
        /// old address or another is at the new one.</summary>
        public bool ChangeAddress(byte oldAddress, byte newAddress)
        {
            if (_bus == null)
                throw new OnlineManagerException("No device is connected.");
            List<KeyValuePair<long, byte[]>> modules = SimulatedBus.Read(_bus);
            KeyValuePair<long, byte[]> module = modules.Find(m => m.Value.Length > 0 && m.Value[0] == oldAddress);
            if (module.Value == null || modules.Exists(m => m.Value.Length > 0 && m.Value[0] == newAddress))
                return false;
            module.Value[0] = newAddress;
            SimulatedBus.Write(_bus, modules);
            return true;
        }

        public void Disconnect()
        {
            _bus = null;
        }
    }
}
