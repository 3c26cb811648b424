/*
 * Reads the network settings of a CANopen manager or remote device from its connector's parameters
 * and writes back two node ids. Each method finds the connector through CANHelper and fetches
 * parameters by id through GetParameter. ReadUInt, ParseUInt and ReadBool then parse the text, so
 * a missing connector, parameter or sub-element becomes a default instead of an exception. Methods
 * that return bool report whether the setting exists; when false, the out value keeps its
 * defaults.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorCANbus
{
    /// <summary>
    /// NONE appears only for a manager with SYNC disabled; a remote device is always read as
    /// consumer or producer.
    /// </summary>
    public enum SyncType
    {
        NONE,
        SYNC_CONSUMING,
        SYNC_PRODUCING
    }

    /// <summary>How the manager watches its devices (the manager's preferred mechanism, 0..2).</summary>
    public enum SupervisingMechanism : byte
    {
        AUTO,
        HEARTBEAT,
        NODEGUARDING
    }

    public struct SyncParameter
    {
        public SyncType eSyncType;
        /// <summary>us</summary>
        public uint uiSyncCycleTime;
    }

    public struct NodeguardingParameter
    {
        /// <summary>ms</summary>
        public uint uiGuardTime;
        public byte byLifeTimeFactor;
    }

    public struct RedundancyParameter
    {
        public bool bRedundancyEnabled;
        public uint uiNodeID;
    }

    /// <summary>
    /// Reads and writes the network settings of a CANopen manager or remote device from the
    /// parameters of its connector (CANConstants): node id, SYNC, heartbeat, node guarding, TIME,
    /// redundancy and the mappings of a module's channels.
    /// </summary>
    public class CANConfigurationManager
    {
        /// <summary>The node id of a manager or remote device; 0 if it has none.</summary>
        public static uint GetNodeID(IDeviceObject device)
        {
            // A null device gives 0.
            if (device == null)
                return 0;
            // Managers and remote devices keep the node id under different parameters; a missing
            // connector or parameter gives 0.
            if (device.DeviceIdentification.Type == CANConstants.CANOPEN_MANAGER)
                return ReadUInt(CANHelper.GetCANManagerConnector(device), CANConstants.CAN_CANMANAGERNODEID, 0);
            return ReadUInt(CANHelper.GetRemoteDeviceConnector(device), CANConstants.CAN_DEVICE_NODEID, 0);
        }

        /// <summary>
        /// A manager produces SYNC when it is enabled, with its period; a remote device when bit 30
        /// of its SYNC COB-ID (0x1005) is set, with its cycle (0x1006).
        /// </summary>
        public bool ReadSyncParameter(IDeviceObject device, out SyncParameter param)
        {
            param = new SyncParameter();
            if (device.DeviceIdentification.Type == CANConstants.CANOPEN_MANAGER)
            {
                IConnector con = CANHelper.GetCANManagerConnector(device);
                // A manager without the SYNC enable parameter has no SYNC settings at all.
                if (con == null || !con.HostParameterSet.Contains(CANConstants.CAN_SYNCENABLE))
                    return false;
                param.eSyncType = ReadBool(con, CANConstants.CAN_SYNCENABLE) ? SyncType.SYNC_PRODUCING : SyncType.NONE;
                param.uiSyncCycleTime = ReadUInt(con, CANConstants.CAN_SYNCPERIOD, 0);
                return true;
            }
            IParameter sync = GetParameter(CANHelper.GetRemoteDeviceConnector(device), CANConstants.CAN_DEVICE_SYNC);
            if (sync == null)
                return false;
            // The COB-ID defaults to 0x80 when its sub-element is missing or unreadable, and bit
            // 30 marks the producer: 0x40000080 produces, 0x80 consumes.
            uint cobId = ParseUInt(SubValue(sync, CANConstants.CAN_PARAMETER_PDO_COBID), 0x80);
            param.eSyncType = (cobId & 0x40000000) != 0 ? SyncType.SYNC_PRODUCING : SyncType.SYNC_CONSUMING;
            param.uiSyncCycleTime = ParseUInt(SubValue(sync, "CycleTime"), 0);
            return true;
        }

        /// <summary>The manager's heartbeat (enabled, node id, time) or the remote device's producer time; false where none is set.</summary>
        public bool ReadHeartbeatProducingParameter(IDeviceObject device, out HeartbeatProducingParameter param)
        {
            param = new HeartbeatProducingParameter();
            if (device.DeviceIdentification.Type == CANConstants.CANOPEN_MANAGER)
            {
                IConnector con = CANHelper.GetCANManagerConnector(device);
                // A disabled or missing heartbeat counts as no heartbeat.
                if (con == null || !ReadBool(con, CANConstants.CAN_HEARTBEATENABLE))
                    return false;
                // The heartbeat node id falls back to the manager's own node id, and that falls
                // back to 0.
                param.uiNodeID = ReadUInt(con, CANConstants.CAN_HEARRTBEATNODEID, ReadUInt(con, CANConstants.CAN_CANMANAGERNODEID, 0));
                param.uiProducerTime = ReadUInt(con, CANConstants.CAN_HEARRTBEATTIME, CANConstants.CAN_HEARTBEATTIME_DEFAULT);
                return true;
            }
            IConnector remote = CANHelper.GetRemoteDeviceConnector(device);
            IParameter time = GetParameter(remote, CANConstants.CAN_DEVICE_HEARTBEATPRODUCERTIME);
            if (time == null)
                return false;
            // A remote device sends its heartbeat under its own node id.
            param.uiNodeID = GetNodeID(device);
            param.uiProducerTime = ParseUInt(time.Value, 0);
            return true;
        }

        /// <summary>The remote device's heartbeat consumers (16 ids apart) that watch a node.</summary>
        public bool ReadHeartbeatConsumingParameter(IDeviceObject device, out List<HeartbeatConsumingParameter> list)
        {
            list = new List<HeartbeatConsumingParameter>();
            IConnector con = CANHelper.GetRemoteDeviceConnector(device);
            // Consumer parameters lie 16 ids apart, and the loop ends at the first id that is
            // absent.
            for (int i = 0; ; i++)
            {
                IParameter consumer = GetParameter(con, CANConstants.CAN_DEVICE_HEARTBEATCONSUMER1 + i * 16);
                if (consumer == null)
                    break;
                HeartbeatConsumingParameter param = new HeartbeatConsumingParameter();
                param.uiNodeID = ParseUInt(SubValue(consumer, CANConstants.CAN_HEARTBEAT_CONSUMING_NODE_ID), 0);
                param.uiConsumingTime = ParseUInt(SubValue(consumer, CANConstants.CAN_HEARTBEAT_CONSUMING_HEARTBEATTIME), 0);
                // An entry with node id 0 and time 0 is unused and left out. If consumer 1 is
                // empty and consumer 2 watches node 3 every 500, the list gets one entry.
                if (param.uiNodeID != 0 || param.uiConsumingTime != 0)
                    list.Add(param);
            }
            // True only when at least one consumer is in use.
            return list.Count > 0;
        }

        public bool ReadNodeguardingParameter(IDeviceObject device, out NodeguardingParameter param)
        {
            param = new NodeguardingParameter();
            IParameter guarding = GetParameter(CANHelper.GetRemoteDeviceConnector(device), CANConstants.CAN_DEVICE_NODEGUARDING);
            if (guarding == null)
                return false;
            // Missing sub-elements read as 0.
            param.uiGuardTime = ParseUInt(SubValue(guarding, CANConstants.CAN_NODEGUARDING_GUARDTIME), 0);
            param.byLifeTimeFactor = (byte)ParseUInt(SubValue(guarding, CANConstants.CAN_NODEGUARDING_LIFETIMEFACTOR), 0);
            return true;
        }

        /// <summary>The period in ms in which the manager sends TIME; false where it sends none.</summary>
        public bool ReadTIMEProducerTime(IDeviceObject device, out uint uiTime)
        {
            IConnector con = CANHelper.GetCANManagerConnector(device);
            uiTime = ReadUInt(con, CANConstants.CAN_TIMEPRODUCERTIME, 0);
            // True whenever the parameter exists, even when its value is 0; uiTime is 0 when it
            // does not exist.
            return con != null && con.HostParameterSet.Contains(CANConstants.CAN_TIMEPRODUCERTIME);
        }

        public bool ReadRedundancyParameter(IDeviceObject device, out RedundancyParameter param)
        {
            param = new RedundancyParameter();
            IConnector con = CANHelper.GetCANManagerConnector(device);
            // Without the enable parameter there are no redundancy settings.
            if (con == null || !con.HostParameterSet.Contains(CANConstants.CAN_REDUNDANCY_ENABLE))
                return false;
            param.bRedundancyEnabled = ReadBool(con, CANConstants.CAN_REDUNDANCY_ENABLE);
            param.uiNodeID = ReadUInt(con, CANConstants.CAN_REDUNDANCY_NODEID, 0);
            return true;
        }

        public void SetHeartbeatProducerNodeID(IDeviceObject device, ushort usNodeId)
        {
            IParameter param = GetParameter(CANHelper.GetCANManagerConnector(device), CANConstants.CAN_HEARRTBEATNODEID);
            // Written as decimal text; a missing connector or parameter leaves the device
            // unchanged without notice.
            if (param != null)
                param.Value = usNodeId.ToString();
        }

        public void SetRedundancyNodeID(IDeviceObject device, ushort usNodeId)
        {
            IParameter param = GetParameter(CANHelper.GetCANManagerConnector(device), CANConstants.CAN_REDUNDANCY_NODEID);
            if (param != null)
                param.Value = usNodeId.ToString();
        }

        /// <summary>The mappings of a module's channels (name, start and end bit of each channel's settings, one below it).</summary>
        public void ReadModuleMappings(IDeviceObject module, bool bReceivePDO, out List<PDOMapping> mappings)
        {
            mappings = new List<PDOMapping>();
            IConnector con = CANHelper.GetCANModuleConnector(module);
            // First channel id for the chosen direction; each channel's settings parameter sits
            // one id below it.
            long id = bReceivePDO ? CANConstants.CAN_FIRST_CHANNEL_RECEIVE_PROCESSDATA : CANConstants.CAN_FIRST_CHANNEL_TRANSMIT_PROCESSDATA;
            // Channels lie two ids apart, and the loop stops at the first missing one, so a gap
            // ends the list.
            for (; con != null && con.HostParameterSet.Contains(id); id += 2)
            {
                IParameter channel = con.HostParameterSet.GetParameter(id);
                IParameter settings = GetParameter(con, id - 1);
                PDOMapping mapping = new PDOMapping { stName = channel.VisibleName };
                if (settings != null)
                {
                    mapping.usStartbit = (ushort)ParseUInt(SubValue(settings, "Startbit"), 0);
                    mapping.usEndbit = (ushort)ParseUInt(SubValue(settings, "Endbit"), 0);
                    // Both end bits count: start 0 and end 7 give a length of 8.
                    mapping.uiLength = (uint)(mapping.usEndbit - mapping.usStartbit + 1);
                }
                mappings.Add(mapping);
            }
        }

        static IParameter GetParameter(IConnector con, long id)
        {
            // Every reader goes through this check, so a null connector reads like a missing
            // parameter.
            return con != null && con.HostParameterSet.Contains(id) ? con.HostParameterSet.GetParameter(id) : null;
        }

        static string SubValue(IParameter param, string stName)
        {
            // Null when the sub-element is absent, which ParseUInt maps to its default.
            return param.SubElements.Contains(stName) ? param.SubElements[stName].Value : null;
        }

        static uint ReadUInt(IConnector con, long id, uint uiDefault)
        {
            IParameter param = GetParameter(con, id);
            return param == null ? uiDefault : ParseUInt(param.Value, uiDefault);
        }

        static bool ReadBool(IConnector con, long id)
        {
            IParameter param = GetParameter(con, id);
            string value = param == null ? null : param.Value;
            // "TRUE" in any case, or "1", is true; anything else is false, including a missing
            // parameter.
            return value != null && (value.Trim().Equals("TRUE", StringComparison.OrdinalIgnoreCase) || value.Trim() == "1");
        }

        /// <summary>A decimal number or an IEC literal (16#.., 2#.., 8#.., with _); the default for anything else.</summary>
        static uint ParseUInt(string stValue, uint uiDefault)
        {
            if (string.IsNullOrWhiteSpace(stValue))
                return uiDefault;
            // Whitespace and surrounding quotes are trimmed and underscores dropped: "16#FF_FF"
            // becomes "16#FFFF".
            string s = stValue.Trim().Trim('\'').Replace("_", "");
            int nBase = 10;
            int hash = s.IndexOf('#');
            // Only a '#' after at least one character starts a base prefix, so "#5" is parsed
            // whole and fails.
            if (hash > 0)
            {
                // The prefix must be exactly 2, 8, 10 or 16. A type prefix, as in "DWORD#16#FF",
                // is not a number, so the default is returned.
                if (!int.TryParse(s.Substring(0, hash), out nBase) || (nBase != 2 && nBase != 8 && nBase != 10 && nBase != 16))
                    return uiDefault;
                s = s.Substring(hash + 1);
            }
            try
            {
                // "16#FFFF" gives 65535; text with wrong digits, or a value above uint's range,
                // throws inside Convert and returns the default.
                return Convert.ToUInt32(s, nBase);
            }
            catch (Exception)
            {
                return uiDefault;
            }
        }
    }
}
