/*
 * Finds the largest number of transmit SRDOs and receive SRDOs that any single device in the given
 * set declares. A device counts only if it has both a safety connector and a CAN connector. For
 * each such device, an object dictionary is loaded from the CAN connector's configuration and
 * counted through SRDOInfo.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.ObjectDictionary;
using PELTELOR.ElreVia.DeviceObject;
using Math = System.Math;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety
{
    public class SRDOStatistics
    {
        public uint MaxTxSRDOCount { get; }
        public uint MaxRxSRDOCount { get; }

        public SRDOStatistics(int ProjectHandle, ICollection<Guid> lDeviceGuids)
        {
            foreach (var guid in lDeviceGuids)
            {
                var dev = DeviceHelper.GetDeviceObject(APEnvironment.ObjectMgr.GetObjectToRead(ProjectHandle, guid));

                if ((dev == null) ||
                    (ConfigHelper.GetCANDeviceSafetyConnector(dev) == null))
                    continue;

                var con = ConfigHelper.GetCANDeviceConnector(dev);

                if (con == null)
                    continue;

                var od = new CANObjectDictionary();
                od.LoadFromConfig(con);

                var srdoInfo = new SRDOInfo(od);

                // Both maxima start at zero. An empty set, or one with no qualifying device,
                // leaves them at 0.
                MaxTxSRDOCount = Math.Max(MaxTxSRDOCount, srdoInfo.uiNrOfTxSRDOs);
                MaxRxSRDOCount = Math.Max(MaxRxSRDOCount, srdoInfo.uiNrOfRxSRDOs);
            }
        }
    }
}
