using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorProfibus
{
    internal static class ProfibusHelper
    {
        /// <summary>The DP master a slave is plugged into: the device above it in the project that has a DP master connector; null if none.</summary>
        internal static IDeviceObject GetMaster(IDeviceObject slave)
        {
            IMetaObject meta = slave.MetaObject;
            if (meta == null || meta.ParentObjectGuid == System.Guid.Empty)
            {
                return null;
            }
            IDeviceObject parent = SystemInstances.ObjectMgr.GetObjectToRead(meta.ProjectHandle, meta.ParentObjectGuid).Object as IDeviceObject;
            if (parent == null)
            {
                return null;
            }
            foreach (IConnector connector in parent.Connectors)
            {
                if (connector.ModuleType == ModuleTypeIds.DpMaster && connector.ConnectorRole == ConnectorRole.Parent)
                {
                    return parent;
                }
            }
            return null;
        }
    }
}
