using System;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.Ethercat
{
    /// <summary>Finds the EtherCAT master of a device.</summary>
    internal static class ETCHelper
    {
        /// <summary>The bus connector of the nearest master above the object, or null.</summary>
        public static IConnector GetConnectorMaster(Guid objectGuid, int nProjectHandle)
        {
            IMetaObjectStub mos = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, objectGuid);
            while (mos != null && mos.ParentObjectGuid != Guid.Empty)
            {
                IDeviceObject device = SystemInstances.ObjectMgr.GetObjectToRead(nProjectHandle, mos.ParentObjectGuid).Object as IDeviceObject;
                IConnector master = device?.Connectors.Cast<IConnector>().FirstOrDefault(c => c.ModuleType == ETCConstants.ETCMASTER_MODULETYPE && c.ConnectorRole == ConnectorRole.Parent);
                if (master != null)
                    return master;
                mos = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, mos.ParentObjectGuid);
            }
            return null;
        }

        /// <summary>
        /// The place of the slave on its master's bus: the count of slaves before it, in the order
        /// of the device tree below the master (a slave's own slaves, of a coupler, come right after it).
        /// </summary>
        public static int CalculateAutoAddress(Guid objectGuid, int nProjectHandle)
        {
            IConnector master = GetConnectorMaster(objectGuid, nProjectHandle);
            if (master == null)
                return 0;
            int nOffset = 0;
            foreach (Guid slave in SlavesBelow(master.GetDeviceObject().MetaObject.ObjectGuid, nProjectHandle))
            {
                if (slave == objectGuid)
                    return nOffset;
                nOffset++;
            }
            return 0;
        }

        /// <summary>The slaves below a master in the order of the bus.</summary>
        internal static System.Collections.Generic.IEnumerable<Guid> SlavesBelow(Guid masterGuid, int nProjectHandle)
        {
            foreach (Guid sub in SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, masterGuid).SubObjectGuids)
            {
                IDeviceObject device = SystemInstances.ObjectMgr.GetObjectToRead(nProjectHandle, sub).Object as IDeviceObject;
                if (device == null || !device.Connectors.Cast<IConnector>().Any(c => c.ModuleType == ETCConstants.SLAVE_TYPE && c.ConnectorRole == ConnectorRole.Child))
                    continue;
                yield return sub;
                foreach (Guid below in SlavesBelow(sub, nProjectHandle))
                    yield return below;
            }
        }

        /// <summary>
        /// Checks (bCheckOnly) or sets the slave's Sync0 and Sync1 cycle times from their factors
        /// ("x N", "/ N") of the bus cycle time (Sync1: "x N" of the Sync0 cycle); a time without a
        /// factor stays. True where they fit (checked) or were changed (set).
        /// </summary>
        public static bool CalcSyncSettings(IConnector conSlave, int nCycleTimeMaster, bool bCheckOnly)
        {
            bool bChanged = false;
            uint uiSync0 = 0;
            foreach (int[] ids in new[] { new[] { ETCConstants.ETC_DC_SYNC0CYCLEFACTOR, ETCConstants.ETC_DC_SYNC0CYCLETIME }, new[] { ETCConstants.ETC_DC_SYNC1CYCLEFACTOR, ETCConstants.ETC_DC_SYNC1CYCLETIME } })
            {
                if (!conSlave.HostParameterSet.Contains(ids[1]))
                    continue;
                IParameter time = conSlave.HostParameterSet.GetParameter(ids[1]);
                string[] factor = conSlave.HostParameterSet.Contains(ids[0]) ? conSlave.HostParameterSet.GetParameter(ids[0]).Value.Replace("'", "").Split(new[] { ' ' }, 2) : new string[0];
                uint uiFactor;
                uint uiTime;
                uint.TryParse(time.Value, out uiTime);
                if (factor.Length == 2 && uint.TryParse(factor[1], out uiFactor) && uiFactor != 0)
                {
                    uint uiBase = ids[1] == ETCConstants.ETC_DC_SYNC1CYCLETIME && factor[0] == "x" ? uiSync0 : (uint)nCycleTimeMaster;
                    uiTime = factor[0] == "x" ? uiBase * uiFactor : uiBase / uiFactor;
                    if (time.Value != uiTime.ToString())
                    {
                        if (bCheckOnly)
                            return false;
                        time.Value = uiTime.ToString();
                        bChanged = true;
                    }
                }
                if (ids[1] == ETCConstants.ETC_DC_SYNC0CYCLETIME)
                    uiSync0 = uiTime;
            }
            return bCheckOnly || bChanged;
        }

        /// <summary>Sets the slave's sync cycle times from the bus cycle time; true where one changed.</summary>
        public static bool UpdateSlaveData(IConnector conSlave, int nCycleTimeMaster)
        {
            return CalcSyncSettings(conSlave, nCycleTimeMaster, false);
        }
    }
}
