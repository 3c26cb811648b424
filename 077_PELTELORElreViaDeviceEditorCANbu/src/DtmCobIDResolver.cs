using System.Collections.Generic;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorCANbus
{
    /// <summary>
    /// Tells a CANopen device that a DTM describes (CANHelper.IsDTMDevice) the COB-IDs that the
    /// fix dialog gave its PDOs: the DTM manages the PDO sections of its connector itself (see
    /// PDOHelper), so the COB-ID and the COB-ID formula of each PDO are set there again after
    /// the device was saved.
    /// </summary>
    public class DtmCobIDResolver
    {
        public void UpdateDtmCobIDs(IDeviceObject device, List<PDO> pdos)
        {
            IConnector con = device == null ? null : device.GetRemoteDeviceConnector();
            if (con == null || !CANHelper.IsDTMDevice(device))
                return;
            foreach (PDO pdo in pdos)
            {
                long lId = pdo.uiPDOIndex * 0x1000L;
                if (con.HostParameterSet.Contains(lId))
                    con.HostParameterSet.GetParameter(lId).SubElements[CANConstants.CAN_PARAMETER_PDO_COBID].Value = "16#" + pdo.pdodata.uiCobID.ToString("X");
                if (con.HostParameterSet.Contains(lId + 1))
                    con.HostParameterSet.GetParameter(lId + 1).Value = "'" + pdo.stGenericCobID + "'";
            }
        }
    }
}
