using System;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.Ethercat
{
    /// <summary>
    /// Looks up the devices that EtherCAT objects belong to.
    /// </summary>
    internal static class ETCNotification
    {
        /// <summary>
        /// The device that a logical device stands below: the nearest device above the object, or
        /// null when the object is no logical device or stands below none.
        /// </summary>
        public static IMetaObjectStub GetMosEL6900(int nProjectHandle, Guid objectGuid)
        {
            IMetaObjectStub mos = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, objectGuid);
            if (mos == null || !typeof(ILogicalObject).IsAssignableFrom(mos.ObjectType))
                return null;
            while (mos.ParentObjectGuid != Guid.Empty)
            {
                mos = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, mos.ParentObjectGuid);
                if (mos == null)
                    return null;
                if (typeof(IDeviceObject).IsAssignableFrom(mos.ObjectType))
                    return mos;
            }
            return null;
        }

        /// <summary>
        /// After a change of a modular slave's configuration: with bPdos its I/O channels are made
        /// again from its assigned PDOs.
        /// </summary>
        public static void UpdateModularDeviceData(IDeviceObject device, bool bModules, bool bPdos, bool bStartup)
        {
            if (!bPdos)
                return;
            foreach (IConnector con in device.Connectors)
            {
                if (con.ModuleType != ETCConstants.SLAVE_TYPE || !con.HostParameterSet.Contains(ETCConstants.ETC_PDO))
                    continue;
                System.Collections.ArrayList pdos = new System.Collections.ArrayList();
                LoadSavePDOData data = new LoadSavePDOData();
                data.LoadDataFromConfig(pdos, con);
                data.SaveMappingToConfig(pdos, (PDOITEM)pdos[0], con);
            }
        }
    }
}
