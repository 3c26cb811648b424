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
    }
}
