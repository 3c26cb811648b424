using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice
{
    /// <summary>
    /// The open editors of the CANopen slave devices by the device's object, so that the slave's
    /// editor and its safety editor find each other.
    /// </summary>
    internal static class Exchange
    {
        public static readonly Dictionary<Guid, CANBusLocalDeviceEditor> dtUnsafeEditorByGuid = new Dictionary<Guid, CANBusLocalDeviceEditor>();
        public static readonly Dictionary<Guid, CANopenSafetySlaveDeviceEditor> dtSafeEditorByGuid = new Dictionary<Guid, CANopenSafetySlaveDeviceEditor>();
    }
}
