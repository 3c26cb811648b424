using System;
using System.Globalization;
using System.Text;
using PELTELOR.ElreVia.DeviceEditorCIP.DeviceNet;

namespace PELTELOR.ElreVia.DeviceEditorCIP.EtherNetIP
{
    /// <summary>
    /// A "ConnectionN" entry of the Connection Manager section of an EtherNet/IP EDS file:
    /// trigger and transport word, connection parameters word, RPI, size and format of both
    /// directions, the configuration parts, name, help and connection path.
    /// </summary>
    public class EthernetIPConnection
    {
        public uint uiTriggerAndTransport;

        public uint uiConnectionParameters;

        public uint uiRPI;

        public uint uiOTSize;

        public uint uiTOSize;

        public uint uiConfigSize;

        public string stConnectionName = string.Empty;

        public string stHelp = string.Empty;

        public string stConnectionTag = string.Empty;

        /// <summary>The EDS items in the order of the file (size or format items of the directions and configuration parts).</summary>
        public string OTParameter = string.Empty;

        public string TOParameter = string.Empty;

        public string stOTRPIParameter = string.Empty;

        public string stTORPIParameter = string.Empty;

        public string stConfig1Size = string.Empty;

        public string stConfig1Format = string.Empty;

        public string stConfig2Size = string.Empty;

        public string stConfig2Format = string.Empty;

        public CIPAssembly ConsumingAssembly { get; set; }

        public CIPAssembly ProducingAssembly { get; set; }

        public CIPAssembly ConfigAssembly { get; set; }

        public EPath ConnectionPath { get; set; } = new EPath();

        /// <summary>The connection path as the EDS file writes it (placeholders not resolved).</summary>
        public string DefaultEDSPath { get; set; } = string.Empty;

        public bool IsGenericConnection { get; set; }

        public bool SupportsTriggerCyclic => (uiTriggerAndTransport & 0x10000) != 0;

        public bool SupportsTriggerCoS => (uiTriggerAndTransport & 0x20000) != 0;

        public bool SupportsTriggerApplication => (uiTriggerAndTransport & 0x40000) != 0;

        public TransportClasses SupportedTransportClasses
        {
            get
            {
                TransportClasses classes = new TransportClasses();
                classes.CLASS_0 = (uiTriggerAndTransport & 0x1) != 0;
                classes.CLASS_1 = (uiTriggerAndTransport & 0x2) != 0;
                classes.CLASS_2 = (uiTriggerAndTransport & 0x4) != 0;
                classes.CLASS_3 = (uiTriggerAndTransport & 0x8) != 0;
                classes.CLASS_4 = (uiTriggerAndTransport & 0x10) != 0;
                classes.CLASS_5 = (uiTriggerAndTransport & 0x20) != 0;
                classes.CLASS_6 = (uiTriggerAndTransport & 0x40) != 0;
                return classes;
            }
        }

        /// <summary>The application type that the EDS file gives (bits 24-27 of the trigger and transport word).</summary>
        public ApplicationType EDSConnectionApplicationType
        {
            get
            {
                if ((uiTriggerAndTransport & 0x04000000) != 0)
                    return ApplicationType.EXCLUSIVEOWNER;
                if ((uiTriggerAndTransport & 0x08000000) != 0)
                    return ApplicationType.REDUNDANTOWNER;
                if ((uiTriggerAndTransport & 0x02000000) != 0)
                    return ApplicationType.INPUTONLY;
                return ApplicationType.LISTENONLY;
            }
        }

        public ApplicationType ApplicationType { get; set; }

        public ConnectionDirection Direction => (uiTriggerAndTransport & 0x80000000) != 0 ? ConnectionDirection.SERVER : ConnectionDirection.CLIENT;

        public TransmissionTriggerType ProductionTriggerType { get; set; }

        public bool OTFixedSizeSupported => (uiConnectionParameters & 0x1) != 0;

        public bool OTVariableSizeSupported => (uiConnectionParameters & 0x2) != 0;

        public bool TOFixedSizeSupported => (uiConnectionParameters & 0x4) != 0;

        public bool TOVariableSizeSupported => (uiConnectionParameters & 0x8) != 0;

        public RealTimeFormatType OTRealTimeFormatEDS => ToRealTimeFormat((uiConnectionParameters >> 8) & 0xF);

        public RealTimeFormatType TORealTimeFormatEDS => ToRealTimeFormat((uiConnectionParameters >> 12) & 0xF);

        public RealTimeFormatType OTRealTimeFormat { get; set; }

        public RealTimeFormatType TORealTimeFormat { get; set; }

        public bool OTNullSupported => (uiConnectionParameters & 0x10000) != 0;

        public bool OTMulticastSupported => (uiConnectionParameters & 0x20000) != 0;

        public bool OTPoint => (uiConnectionParameters & 0x40000) != 0;

        public bool TONullSupported => (uiConnectionParameters & 0x100000) != 0;

        public bool TOMulticastSupported => (uiConnectionParameters & 0x200000) != 0;

        public bool TOPoint => (uiConnectionParameters & 0x400000) != 0;

        public ConnectionType OTConnectionType { get; set; }

        public ConnectionType TOConnectionType { get; set; }

        public TransmissionType OTTransmissionType { get; set; }

        public TransmissionType TOTransmissionType { get; set; }

        public ConnectionPriority OTPriority { get; set; }

        public ConnectionPriority TOPriority { get; set; }

        /// <summary>
        /// Reads the entry. False when the two words are no numbers or the line has fewer than the
        /// 15 items of a connection entry. The selected settings start at the first that the EDS
        /// file allows.
        /// </summary>
        public bool ParseConnectionLine(string stLine, CIPEDSFile edsFile)
        {
            string[] items = CIPHelper.SplitLine(stLine);
            if (items.Length < 15)
                return false;
            if (!DeviceNetIOEntry.TryParseNumber(items[0], out uiTriggerAndTransport) || !DeviceNetIOEntry.TryParseNumber(items[1], out uiConnectionParameters))
                return false;
            stOTRPIParameter = items[2];
            OTParameter = items[3];
            ConsumingAssembly = edsFile.GetAssembly(items[4]);
            stTORPIParameter = items[5];
            TOParameter = items[6];
            ProducingAssembly = edsFile.GetAssembly(items[7]);
            stConfig1Size = items[8];
            stConfig1Format = items[9];
            stConfig2Size = items[10];
            stConfig2Format = items[11];
            ConfigAssembly = edsFile.GetAssembly(items[9]) ?? edsFile.GetAssembly(items[11]);
            stConnectionName = DeviceNetIOEntry.Unquote(items[12]);
            stHelp = DeviceNetIOEntry.Unquote(items[13]);
            DefaultEDSPath = DeviceNetIOEntry.Unquote(string.Join(",", items, 14, items.Length - 14));

            uint uiValue = 0;
            CIPParameter param = null;
            if (edsFile.TryParseValue(stOTRPIParameter, NumberStyles.Integer, ref uiValue, ref param))
                uiRPI = uiValue;
            uiValue = 0;
            if (edsFile.TryParseValue(OTParameter, NumberStyles.Integer, ref uiValue))
                uiOTSize = uiValue;
            else if (ConsumingAssembly != null)
                uiOTSize = (uint)ConsumingAssembly.Size;
            uiValue = 0;
            if (edsFile.TryParseValue(TOParameter, NumberStyles.Integer, ref uiValue))
                uiTOSize = uiValue;
            else if (ProducingAssembly != null)
                uiTOSize = (uint)ProducingAssembly.Size;
            uiValue = 0;
            if (edsFile.TryParseValue(stConfig1Size, NumberStyles.Integer, ref uiValue))
                uiConfigSize = uiValue;
            else if (ConfigAssembly != null)
                uiConfigSize = (uint)ConfigAssembly.Size;

            ConnectionPath = new EPath();
            if (!ConnectionPath.SetEPath(DefaultEDSPath, true))
                return false;
            ConnectionPath.ResolvePlaceholders(edsFile);

            ApplicationType = EDSConnectionApplicationType;
            ProductionTriggerType = SupportsTriggerCyclic ? TransmissionTriggerType.CYCLIC : SupportsTriggerCoS ? TransmissionTriggerType.CHANGEOFSTATE : TransmissionTriggerType.APPLICATION;
            OTRealTimeFormat = OTRealTimeFormatEDS;
            TORealTimeFormat = TORealTimeFormatEDS;
            OTConnectionType = FirstConnectionType(uiConnectionParameters >> 16);
            TOConnectionType = FirstConnectionType(uiConnectionParameters >> 20);
            OTTransmissionType = OTFixedSizeSupported || !OTVariableSizeSupported ? TransmissionType.FIXED : TransmissionType.VARIABLE;
            TOTransmissionType = TOFixedSizeSupported || !TOVariableSizeSupported ? TransmissionType.FIXED : TransmissionType.VARIABLE;
            OTPriority = FirstPriority(uiConnectionParameters >> 24);
            TOPriority = FirstPriority(uiConnectionParameters >> 28);
            return true;
        }

        /// <summary>
        /// Writes the entry as "ConnectionN" of a Connection Manager section.
        /// </summary>
        public void GetEdsContent(uint uiNumber, StringBuilder sb)
        {
            sb.AppendFormat(CultureInfo.InvariantCulture, "Connection{0} =\r\n", uiNumber);
            sb.AppendFormat(CultureInfo.InvariantCulture, "\t0x{0:X8},\r\n\t0x{1:X8},\r\n", uiTriggerAndTransport, uiConnectionParameters);
            sb.AppendFormat("\t{0},{1},{2},\r\n", stOTRPIParameter, OTParameter, ConsumingAssembly?.AssemblyKey ?? string.Empty);
            sb.AppendFormat("\t{0},{1},{2},\r\n", stTORPIParameter, TOParameter, ProducingAssembly?.AssemblyKey ?? string.Empty);
            sb.AppendFormat("\t{0},{1},\r\n\t{2},{3},\r\n", stConfig1Size, stConfig1Format, stConfig2Size, stConfig2Format);
            sb.AppendFormat("\t\"{0}\",\r\n\t\"{1}\",\r\n\t\"{2}\";\r\n", stConnectionName, stHelp, DefaultEDSPath);
        }

        public EthernetIPConnection Clone()
        {
            EthernetIPConnection clone = (EthernetIPConnection)MemberwiseClone();
            clone.ConnectionPath = new EPath();
            clone.ConnectionPath.Clone(ConnectionPath);
            return clone;
        }

        public override string ToString()
        {
            return stConnectionName;
        }

        private static RealTimeFormatType ToRealTimeFormat(uint uiFormat)
        {
            switch (uiFormat)
            {
                case 1: return RealTimeFormatType.IDLE_WITH_ZERO_LENGTH_PACKET;
                case 3: return RealTimeFormatType.HEARTBEAT;
                case 4: return RealTimeFormatType.RUN_IDLE_32BIT;
                case 5: return RealTimeFormatType.SAFETY;
                default: return RealTimeFormatType.PURE_DATA;
            }
        }

        private static ConnectionType FirstConnectionType(uint uiBits)
        {
            if ((uiBits & 0x4) != 0)
                return ConnectionType.POINT2POINT;
            if ((uiBits & 0x2) != 0)
                return ConnectionType.MULTICAST;
            return ConnectionType.NULL;
        }

        private static ConnectionPriority FirstPriority(uint uiBits)
        {
            if ((uiBits & 0x1) != 0)
                return ConnectionPriority.LOW_PRIORITY;
            if ((uiBits & 0x2) != 0)
                return ConnectionPriority.HIGH_PRIORITY;
            if ((uiBits & 0x4) != 0)
                return ConnectionPriority.SCHEDULED;
            return ConnectionPriority.URGENT;
        }
    }
}
