using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceScan;
using PELTELOR.ElreVia.ProfinetIO.Config;
using PELTELOR.ElreVia.ProfinetIO.Data;
using PELTELOR.ElreVia.ProfinetIO.GsdmlDB;

namespace PELTELOR.ElreVia.ProfinetIO.Scan
{
    /// <summary>The configuration of the PROFINET controller whose network is scanned, as the scan compares it with what it found and writes into the devices taken.</summary>
    internal class ScanData
    {
        private readonly int _nProjectHandle;
        private readonly Guid _rootGuid;

        internal ScanData(int nProjectHandle, Guid rootGuid)
        {
            _nProjectHandle = nProjectHandle;
            _rootGuid = rootGuid;
        }

        internal PNIOConfig PNConfig { get; private set; }

        /// <summary>The controller's own address and the subnet mask of its devices.</summary>
        internal PNIOConfig MasterConfig => PNConfig;

        /// <summary>Devices are told apart by the ident number of their modules too (record 0xF000, which this build's scan reads from no device).</summary>
        internal bool IsIdentNrEnabled { get; set; }

        /// <summary>Builds the controller's configuration anew from the project.</summary>
        internal void ReloadPNConfig()
        {
            PNConfig = APEnvironment.ConfigController.FindPNConfigByDevice(_nProjectHandle, _rootGuid);
            foreach (SlaveConfig slave in PNConfig?.slaveDevices ?? new List<SlaveConfig>())
            {
                PNConfig.index[slave.Guid] = slave;
                foreach (ModuleConfig module in slave.moduleDevices)
                    PNConfig.index[module.Guid] = module;
                foreach (SubmoduleConfig submodule in slave.submoduleDevices.Concat(slave.moduleDevices.SelectMany(m => m.submoduleDevices)))
                    PNConfig.index[submodule.Guid] = submodule;
            }
        }

        /// <summary>The station name that a device of the description gets by default (its PROFINET connector's parameter 10); empty where it names none.</summary>
        internal string GetDefaultStationname(IDeviceDescription devdesc)
        {
            IConnector connector = devdesc?.Connectors.Cast<IConnector>().FirstOrDefault(c => c.ModuleType == ConfigController.DeviceModuleType);
            return connector?.HostParameterSet.GetParameter(PNDevice.StationNameID)?.Value.Trim('\'') ?? string.Empty;
        }

        /// <summary>Writes the values found in the columns that the user may edit, the device's settings (station name 10, IP address 12, subnet mask 13; not the MAC address, ident number
        /// or ModuleRef that the device reports), into the parameters of the same id of the device's PROFINET connector; false where it has none.</summary>
        internal bool SaveData(List<DeviceScanAdditionalParameters> paramslist, IDeviceObject device, IDeviceObject rootdevice)
        {
            IConnector connector = device.Connectors.Cast<IConnector>().FirstOrDefault(c => c.ModuleType == ConfigController.DeviceModuleType);
            if (connector == null)
                return false;
            foreach (DeviceScanAdditionalParameters param in paramslist.Where(p => p.bEditable && !string.IsNullOrEmpty(p.stValue)))
            {
                IParameter parameter = connector.HostParameterSet.GetParameter(param.lParameterID);
                if (parameter != null)
                    parameter.Value = "'" + param.stValue + "'";
            }
            return true;
        }

        /// <summary>The IO device of the configuration that has the station name of the device found; null where none has it.</summary>
        internal SlaveConfig FindMatchingSlaveConfig(PNScanSlave slave)
        {
            return PNConfig?.slaveDevices.Find(s => slave?.scanInfo != null && string.Equals(s.slaveCom.StationName, slave.scanInfo.StationName, StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>The place of the child among the objects below the parent; -1 where it is none of them.</summary>
        internal int GetChildIndex(Guid parentGuid, Guid childGuid)
        {
            return Array.IndexOf(APEnvironment.ObjectMgr.GetMetaObjectStub(_nProjectHandle, parentGuid).SubObjectGuids, childGuid);
        }

        internal static bool IsEqual(byte[] a, byte[] b)
        {
            return a != null && b != null && a.SequenceEqual(b);
        }
    }
}
