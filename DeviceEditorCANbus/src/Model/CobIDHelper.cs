using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditorCANbus.MathFunctions;

namespace PELTELOR.ElreVia.DeviceEditorCANbus
{
    /// <summary>The PDO COB-IDs of a CAN network: reading them, the $NODEID formulas, validity and a free one.</summary>
    public static class CobIDHelper
    {
        /// <summary>
        /// A PDO may use an 11-bit COB-ID outside the ranges that CANopen reserves (NMT, SYNC,
        /// EMCY, TIME, SDO, NMT error control, LSS), or any 29-bit one when bit 29 is set; bits 30
        /// and 31 (no RTR, not valid) are not looked at.
        /// </summary>
        public static bool CheckPDOCobID(uint uiCobID)
        {
            if ((uiCobID & 0x20000000) != 0)
                return (uiCobID & 0x1FFFFFFF) != 0;
            if ((uiCobID & 0x1FFFF800) != 0)
                return false;
            uint id = uiCobID & 0x7FF;
            return (id > 0x180 && id < 0x581) || (id >= 0x680 && id < 0x6E0);
        }

        /// <summary>The formula's value for node id 0, i.e. its base, such as 0x180 for "$NODEID+0x180"; 0 if it is none.</summary>
        public static uint CalcCobID(string stFormula)
        {
            bool bCalcWithoutNode;
            return CalcCobID(stFormula, out bCalcWithoutNode);
        }

        /// <summary>bCalcWithoutNode tells that the formula holds no $NODEID, so that the caller adds the node id.</summary>
        public static uint CalcCobID(string stFormula, out bool bCalcWithoutNode)
        {
            uint uiCobID;
            stFormula = (stFormula ?? string.Empty).Replace("'", "");
            bCalcWithoutNode = stFormula.IndexOf("$NODEID", StringComparison.OrdinalIgnoreCase) < 0;
            return COBIDFormulaParser.CalculateCOBID(0, stFormula, out uiCobID) ? uiCobID : 0;
        }

        /// <summary>Sets the PDO's COB-ID from its formula for the node id, keeping the flags of bits 29..31.</summary>
        public static void CalcCobID(uint uiNodeID, PDO pdo)
        {
            uint uiCobID;
            if (!string.IsNullOrEmpty(pdo.stGenericCobID) && COBIDFormulaParser.CalculateCOBID(uiNodeID, pdo.stGenericCobID.Replace("'", ""), out uiCobID))
                pdo.pdodata.uiCobID = (pdo.pdodata.uiCobID & 0xE0000000) | (uiCobID & 0x1FFFFFFF);
        }

        /// <summary>
        /// The PDOs of a CANopen device, receive PDOs first, as its parameters hold them. The flag
        /// of the callers is passed on as given by them; all PDOs are listed either way.
        /// </summary>
        public static List<PDO> GetAllPDOCobIDFromDevice(IDeviceObject device, bool bAll)
        {
            List<PDO> result = new List<PDO>();
            foreach (bool bReceive in new[] { true, false })
            {
                PDOHelper helper = new PDOHelper(bReceive, device, new EDSFileHelper(device.MetaObject));
                helper.LoadPDOFromConfig();
                result.AddRange(helper.GetPDOParameter);
            }
            return result;
        }

        /// <summary>The PDOs of all CANopen devices below the manager.</summary>
        public static List<PDO> GetAllPDOCobID(IDeviceObject manager, bool bAll)
        {
            List<PDO> result = new List<PDO>();
            if (manager == null)
                return result;
            foreach (Guid guid in manager.MetaObject.SubObjectGuids)
            {
                IMetaObject meta = APEnvironment.ObjectMgr.GetObjectToRead(manager.MetaObject.ProjectHandle, guid);
                if (meta != null && CANHelper.IsCANopenSlave(meta))
                    result.AddRange(GetAllPDOCobIDFromDevice(CANHelper.GetDeviceObject(meta), bAll));
            }
            return result;
        }

        public static List<PDO> GetAllCobID(IDeviceObject manager)
        {
            return GetAllPDOCobID(manager, true);
        }

        /// <summary>
        /// Suggests for the PDO the first valid COB-ID, from its own upwards and round, that no
        /// other enabled PDO of the list uses nor is suggested for (uiSuggestedCobID; 0 if none is
        /// free), so that taking all suggestions makes no new clash.
        /// </summary>
        public static void FindSuggestedCobId(PDO pdo, List<PDO> pdos)
        {
            HashSet<uint> used = new HashSet<uint>();
            foreach (PDO other in pdos)
                if (other != pdo && other.Enabled)
                {
                    used.Add(other.pdodata.uiCobID & 0x1FFFFFFF);
                    if (other.uiSuggestedCobID != 0)
                        used.Add(other.uiSuggestedCobID);
                }
            uint start = pdo.pdodata.uiCobID & 0x7FF;
            pdo.uiSuggestedCobID = 0;
            for (uint i = 0; i < 0x800; i++)
            {
                uint id = (start + i) & 0x7FF;
                if (CheckPDOCobID(id) && !used.Contains(id))
                {
                    pdo.uiSuggestedCobID = id;
                    return;
                }
            }
        }
    }
}
