using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.Ethercat
{
    /// <summary>The direction of a process data object: RX the outputs to the slave, TX its inputs.</summary>
    public enum PDOTYPE
    {
        RX,
        TX,
    }

    /// <summary>
    /// Loads the process data objects of a slave from its connector and saves their sync manager
    /// assignment and mapping. A PDO is kept in the parameter ETC_PDO + n as
    /// "RX|TX;index;sync manager;name" and an entry "|index;sub-index;bit length;type;name" each
    /// (a '|' in a name escaped as %7C);
    /// the entries of the assigned PDOs (sync manager 0 or more) are the slave's I/O channels
    /// (ETC_INP + 1 ..., ETC_OUT + 1 ..., counted in ETC_MAPNUMBEROFINPUTS/OUTPUTS).
    /// </summary>
    public class LoadSavePDOData
    {
        private static readonly char[] s_entrySeparator = { '|' };

        internal static string Format(PDOITEM pdo)
        {
            string stText = string.Join(";", pdo.Type, Hex(pdo.uiIndex), pdo.iSm.ToString(CultureInfo.InvariantCulture), Escape(pdo.sName, '|'));
            foreach (PDOITEMENTRY entry in pdo.Entry)
                stText += "|" + string.Join(";", Hex(entry.uiIndex), Hex(entry.usSubIndex), entry.uiSize.ToString(CultureInfo.InvariantCulture), entry.sDataType, Escape(entry.sName, '|'));
            return stText;
        }

        /// <summary>The text with its '%' and the separator escaped as %XX, to be read back by Uri.UnescapeDataString.</summary>
        internal static string Escape(string stText, char cSeparator) => stText.Replace("%", "%25").Replace(cSeparator.ToString(), "%" + ((int)cSeparator).ToString("X2"));

        private static string Hex(uint uiValue) => "16#" + uiValue.ToString("X");

        private static uint ParseHex(string stValue) => uint.Parse(stValue.Replace("16#", string.Empty), NumberStyles.HexNumber);

        internal static PDOITEM Parse(string stText, int nConfigIndex)
        {
            string[] parts = stText.Split(s_entrySeparator);
            string[] head = parts[0].Split(new[] { ';' }, 4);
            PDOITEM pdo = new PDOITEM
            {
                Type = (PDOTYPE)Enum.Parse(typeof(PDOTYPE), head[0]),
                uiIndex = ParseHex(head[1]),
                iSm = int.Parse(head[2], CultureInfo.InvariantCulture),
                sName = Uri.UnescapeDataString(head[3]),
                iConfigIndex = nConfigIndex,
            };
            pdo.uiIndexWithoutSlot = pdo.uiIndex;
            foreach (string stEntry in parts.Skip(1))
            {
                string[] fields = stEntry.Split(new[] { ';' }, 5);
                pdo.Entry.Add(new PDOITEMENTRY
                {
                    uiIndex = ParseHex(fields[0]),
                    usSubIndex = (ushort)ParseHex(fields[1]),
                    uiSize = uint.Parse(fields[2], CultureInfo.InvariantCulture),
                    sDataType = fields[3],
                    sName = Uri.UnescapeDataString(fields[4]),
                    bEntryFromDevDesc = true,
                });
            }
            pdo.iPdoEntryCount = pdo.Entry.Count;
            return pdo;
        }

        /// <summary>Adds the slave's PDOs, in the order of the description, to the list.</summary>
        public void LoadDataFromConfig(ArrayList pdoItems, IConnector con)
        {
            for (int n = 0; con.HostParameterSet.Contains(ETCConstants.ETC_PDO + n); n++)
                pdoItems.Add(Parse(con.HostParameterSet.GetParameter(ETCConstants.ETC_PDO + n).Value, n));
        }

        /// <summary>
        /// Gives each PDO of the type the sync manager it is expected in: the sync manager of that
        /// direction (the list holds their numbers) that the PDO is assigned to, else the first.
        /// </summary>
        public void SetExcpectedSyncMan(ArrayList pdoItems, PDOTYPE type, ArrayList syncMans)
        {
            foreach (PDOITEM pdo in pdoItems)
            {
                if (pdo.Type != type || syncMans.Count == 0)
                    continue;
                pdo.iExpectedSm = syncMans.Contains(pdo.iSm) ? pdo.iSm : (int)syncMans[0];
            }
        }

        /// <summary>Stores the PDO's sync manager.</summary>
        public void SaveSMToConfig(PDOITEM pdo, IConnector con)
        {
            IParameter parameter = con.HostParameterSet.GetParameter(ETCConstants.ETC_PDO + pdo.iConfigIndex);
            PDOITEM stored = Parse(parameter.Value, pdo.iConfigIndex);
            stored.iSm = pdo.iSm;
            parameter.Value = Format(stored);
        }

        /// <summary>Stores the PDO's mapping and makes the slave's I/O channels those of the assigned PDOs in the list.</summary>
        public void SaveMappingToConfig(ArrayList pdoItems, PDOITEM pdo, IConnector con)
        {
            con.HostParameterSet.GetParameter(ETCConstants.ETC_PDO + pdo.iConfigIndex).Value = Format(pdo);
            SaveChannels(pdoItems.Cast<PDOITEM>().Where(p => p.Type == PDOTYPE.TX), con, ETCConstants.ETC_INP, ETCConstants.ETC_MAPNUMBEROFINPUTS, ChannelType.Input);
            SaveChannels(pdoItems.Cast<PDOITEM>().Where(p => p.Type == PDOTYPE.RX), con, ETCConstants.ETC_OUT, ETCConstants.ETC_MAPNUMBEROFOUTPUTS, ChannelType.Output);
        }

        private static void SaveChannels(IEnumerable<PDOITEM> pdos, IConnector con, int nFirst, int nCountId, ChannelType channel)
        {
            IParameterSet set = con.HostParameterSet;
            int nOld = 0;
            if (set.Contains(nCountId))
                int.TryParse(set.GetParameter(nCountId).Value, out nOld);
            for (int i = 1; i <= nOld; i++)
                if (set.Contains(nFirst + i))
                    set.RemoveParameter(nFirst + i);
            HashSet<string> mapped = new HashSet<string>();
            int nChannels = 0;
            foreach (PDOITEM pdo in pdos.Where(p => p.iSm >= 0))
            {
                foreach (PDOITEMENTRY entry in pdo.Entry)
                {
                    if (entry.uiIndex == 0 || entry.sDataType.Length == 0 || !mapped.Add(entry.uiIndex + ":" + entry.usSubIndex))
                        continue;
                    AccessRight access = channel == ChannelType.Input ? AccessRight.Read : AccessRight.ReadWrite;
                    set.AddParameter(nFirst + ++nChannels, (pdo.sName + " " + entry.sName).Trim(), access, access, channel, entry.sDataType);
                }
            }
            if (!set.Contains(nCountId))
                set.AddParameter(nCountId, channel == ChannelType.Input ? "Number of inputs" : "Number of outputs", AccessRight.Read, AccessRight.Read, ChannelType.None, "UDINT");
            set.GetParameter(nCountId).Value = nChannels.ToString(CultureInfo.InvariantCulture);
        }
    }

    /// <summary>A sync manager of a slave: type 0 inputs, 1 outputs, 2 mailbox out, 3 mailbox in; start address, length, control byte.</summary>
    public class ETCStructSyncChannel
    {
        public byte byType;
        public uint uiPhysStartAdr;
        public uint uiLength;
        public byte byControl;
        public bool bEnable;
    }

    /// <summary>The sync managers that a slave's description gives (ETC_SYNCMAN + n: "type;start;size;control;enable").</summary>
    public static class SyncManager
    {
        private static readonly string[] s_types = { "Inputs", "Outputs", "MBoxOut", "MBoxIn" };

        public static ETCStructSyncChannel[] GetSyncManagersFromDevice(IConnector con)
        {
            List<ETCStructSyncChannel> syncs = new List<ETCStructSyncChannel>();
            for (int n = 0; con.HostParameterSet.Contains(ETCConstants.ETC_SYNCMAN + n); n++)
            {
                string[] fields = con.HostParameterSet.GetParameter(ETCConstants.ETC_SYNCMAN + n).Value.Split(';');
                syncs.Add(new ETCStructSyncChannel
                {
                    byType = (byte)Math.Max(0, Array.IndexOf(s_types, fields[0])),
                    uiPhysStartAdr = EsiNumber(fields[1]),
                    uiLength = EsiNumber(fields[2]),
                    byControl = (byte)EsiNumber(fields[3]),
                    bEnable = EsiNumber(fields[4]) != 0,
                });
            }
            return syncs.ToArray();
        }

        /// <summary>A number as an ESI file writes it: decimal, or hex after "#x"; empty is 0.</summary>
        internal static uint EsiNumber(string stValue)
        {
            if (string.IsNullOrEmpty(stValue))
                return 0;
            return stValue.StartsWith("#x", StringComparison.OrdinalIgnoreCase) ? uint.Parse(stValue.Substring(2), NumberStyles.HexNumber) : uint.Parse(stValue, CultureInfo.InvariantCulture);
        }
    }
}
