using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorCANbus
{
    /// <summary>
    /// Tells a CANopen device that a DTM describes (CANHelper.IsDTMDevice) the COB-IDs that the
    /// fix dialog gave its PDOs: the DTM manages the PDO sections of its connector itself (see
    /// PDOHelper), so the COB-ID and the COB-ID formula of each PDO are set there again after
    /// the device was saved: the callers have committed the device already, so the resolver
    /// takes the device for modification itself and commits it again.
    /// </summary>
    public class DtmCobIDResolver
    {
        public void UpdateDtmCobIDs(IDeviceObject device, List<PDO> pdos)
        {
            if (device == null || device.MetaObject == null || device.GetRemoteDeviceConnector() == null || !CANHelper.IsDTMDevice(device))
                return;
            IMetaObject meta = APEnvironment.ObjectMgr.GetObjectToModify(device.MetaObject.ProjectHandle, device.MetaObject.ObjectGuid);
            try
            {
                IConnector con = CANHelper.GetDeviceObject(meta).GetRemoteDeviceConnector();
                foreach (PDO pdo in pdos)
                {
                    long lId = pdo.uiPDOIndex * 0x1000L;
                    if (con.HostParameterSet.Contains(lId))
                        con.HostParameterSet.GetParameter(lId).SubElements[CANConstants.CAN_PARAMETER_PDO_COBID].Value = "16#" + pdo.pdodata.uiCobID.ToString("X");
                    if (con.HostParameterSet.Contains(lId + 1))
                        con.HostParameterSet.GetParameter(lId + 1).Value = "'" + pdo.stGenericCobID + "'";
                }
                APEnvironment.ObjectMgr.SetObject(meta, true);
            }
            finally
            {
                if (meta.IsToModify)
                    APEnvironment.ObjectMgr.SetObject(meta, false);
            }
        }
    }
}
