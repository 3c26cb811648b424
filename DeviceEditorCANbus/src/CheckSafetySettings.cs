using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorCANbus
{
    /// <summary>
    /// The CANopen-Safety check of a CANopen manager: the SRDOs of its safety remote devices
    /// (communication objects 16#1301.., their two COB-IDs at subindex 5 and 6, as the devices'
    /// EDS files give them) must not share a COB-ID. The master side keeps no SRDO configuration
    /// of its own, so no CRC or timing is checked here and those lists stay empty.
    /// </summary>
    public class CheckSafetySettings
    {
        public List<CANErrors> COBIDErrors { get; } = new List<CANErrors>();

        public List<CANErrors> CRCErrors { get; } = new List<CANErrors>();

        public List<TimingError> TimingErrors { get; } = new List<TimingError>();

        public void CheckErrors(IDeviceObject manager)
        {
            COBIDErrors.Clear();
            Dictionary<uint, PDOCOBIDError> errors = new Dictionary<uint, PDOCOBIDError>();
            Dictionary<uint, PDO> seen = new Dictionary<uint, PDO>();
            IMetaObject meta = manager.MetaObject;
            foreach (Guid guid in meta.SubObjectGuids)
            {
                if (CANHelper.GetCANopenDeviceType(meta.ProjectHandle, guid) != CANopenDeviceType.CANOPENSAFETY_REMOTEDEVICE)
                    continue;
                IDeviceObject slave = CANHelper.GetDeviceObjectFromEditor(meta.ProjectHandle, guid);
                CheckSlave(slave, seen, errors);
            }
            COBIDErrors.AddRange(errors.Values);
        }

        private static void CheckSlave(IDeviceObject slave, Dictionary<uint, PDO> seen, Dictionary<uint, PDOCOBIDError> errors)
        {
            ObjectDictionary od = slave == null ? null : new EDSFileHelper(slave.MetaObject).CreateObjectDirectory();
            if (od == null)
                return;
            uint nodeId = CANConfigurationManager.GetNodeID(slave);
            for (uint index = 0x1301; index <= 0x1340; index++)
            {
                for (byte sub = 5; sub <= 6; sub++)
                {
                    ODObject obj = od.GetObject((int)index, sub);
                    if (obj == null)
                        continue;
                    // A default such as "$NODEID*2+16#FF" is a formula of the node id.
                    string text = string.IsNullOrWhiteSpace(obj.sValue) ? obj.sDefault : obj.sValue;
                    uint cobId;
                    if (string.IsNullOrWhiteSpace(text) || !MathFunctions.COBIDFormulaParser.CalculateCOBID(nodeId, text, out cobId))
                        cobId = obj.GetUintValue();
                    cobId &= 0x7FF;
                    if (cobId == 0)
                        continue;
                    PDO srdo = new PDO { uiPDOIndex = index, stDeviceName = slave.MetaObject.Name, pdodata = new PDOData { uiCobID = cobId } };
                    PDO first;
                    if (!seen.TryGetValue(cobId, out first))
                    {
                        seen[cobId] = srdo;
                        continue;
                    }
                    PDOCOBIDError error;
                    if (!errors.TryGetValue(cobId, out error))
                    {
                        error = new PDOCOBIDError(PDOCOBIDError.PDOCOBIDErrorType.DUPLICATE_COBID, slave.MetaObject.ObjectGuid);
                        error.lAffectedPDOs.Add(first);
                        errors[cobId] = error;
                    }
                    error.lAffectedPDOs.Add(srdo);
                }
            }
        }
    }
}
