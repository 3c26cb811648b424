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
    }
}
