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

        /// <summary>The RPI in milliseconds (the file gives microseconds): the mean of both directions' when the file gives both.</summary>
        public uint uiRPI;

        public uint uiOTRPI;

        public uint uiTORPI;

        /// <summary>The file's RPIs in microseconds, written back while the RPI in milliseconds is still theirs.</summary>
        private uint _uiOTRPIFileUs, _uiTORPIFileUs;

        public bool bOTRPIValid;

        public bool bTORPIValid;

        /// <summary>The data sizes (bytes) of the directions; bits 0-8 of the direction's connection parameters word (that of a Forward_Open) carry them.</summary>
        public uint uiOTSize { get => _uiOTSize; set => SetBits(ref usOTConnectionParams, 0, 0x1FF, _uiOTSize = value); }

        public uint uiTOSize { get => _uiTOSize; set => SetBits(ref usTOConnectionParams, 0, 0x1FF, _uiTOSize = value); }

        /// <summary>The sizes, and those of the EDS file's connection that a device update gives again (TakeEDSSizes).</summary>
        private uint _uiOTSize, _uiTOSize, _uiOTSizeEDS, _uiTOSizeEDS;

        /// <summary>Whether the file gives the size of the direction (a number or a parameter).</summary>
        public bool bOTSizeValid;

        public bool bTOSizeValid;

        /// <summary>The parameter that gives the size of the direction, when the file names one.</summary>
        public CIPParameter OTParameter;

        public CIPParameter TOParameter;

        /// <summary>The format items of the directions (the keys of their assemblies).</summary>
        public string stOTFormat = string.Empty;

        public string stTOFormat = string.Empty;

        /// <summary>The configuration parts: part 1 for the proxy (scanner), part 2 for the target.</summary>
        public uint uiProxyConfigSize;

        public uint uiTargetConfigSize;

        public CIPParameter proxyConfigParameterSize;

        public CIPParameter targetConfigParameterSize;

        /// <summary>The parameter that a configuration part's format item names instead of an assembly.</summary>
        public CIPParameter proxyConfigParameter;

        public CIPParameter targetConfigParameter;

        public CIPAssembly proxyConfigAssembly;

        public CIPAssembly targetConfigAssembly;

        public string stConnectionName = string.Empty;

        public string stHelpString = string.Empty;

        /// <summary>The tag of a symbolic connection path (the connection dialog's "connection tag"); empty for a numeric path.</summary>
        public string stConnectionTag => ConnectionPath != null && ConnectionPath.IsSymbolANSI ? ConnectionPath.ToString() : string.Empty;

        /// <summary>The EDS file that describes the connection.</summary>
        public CIPEDSFile EDS;

        /// <summary>The multiple of the RPI after which a heartbeat of a target is missed.</summary>
        public uint uiHeartbeatMultiplier = 1;

        /// <summary>Set by the connection dialog for a redundant owner connection (bit 15 of the direction's word).</summary>
        public bool OTRedundantOwner { get => Bits(usOTConnectionParams, 15, 1) != 0; set => SetBits(ref usOTConnectionParams, 15, 1, value ? 1u : 0u); }

        public bool TORedundantOwner { get => Bits(usTOConnectionParams, 15, 1) != 0; set => SetBits(ref usTOConnectionParams, 15, 1, value ? 1u : 0u); }

        private CIPParameter _otRPIParameter;

        private CIPParameter _toRPIParameter;

        public CIPAssembly ConsumingAssembly { get; set; }

        public CIPAssembly ProducingAssembly { get; set; }

        public EPath ConnectionPath { get; set; } = new EPath();

        /// <summary>The connection path as the EDS file writes it (placeholders not resolved).</summary>
        public EPath DefaultEDSPath { get; set; } = new EPath();

        /// <summary>The connection path as the EDS file writes it, with its parameter placeholders ("[Param1]").</summary>
        public string stPathPlaceholder => _stEDSPath;

        /// <summary>The smallest RPI (ms) that the file's RPI parameter of the direction allows; 0 without one.</summary>
        public uint uiMinOTRPI => Bound(_otRPIParameter?.stMinimum, 0) / 1000;

        public uint uiMinTORPI => Bound(_toRPIParameter?.stMinimum, 0) / 1000;

        /// <summary>The RPI bounds (ms) of both directions; 1 to 4294967 where the file sets none.</summary>
        public uint MinRPI => Math.Max(1, Math.Max(uiMinOTRPI, uiMinTORPI));

        public uint MaxRPI => Math.Min(Bound(_otRPIParameter?.stMaximum, uint.MaxValue), Bound(_toRPIParameter?.stMaximum, uint.MaxValue)) / 1000;

        /// <summary>The size bounds of the directions: those of the parameter that gives the size, else 0; at most 511, what the connection parameters word carries.</summary>
        public uint MinimumOTSize => Bound(OTParameter?.stMinimum, 0);

        public uint MaximumOTSize => Math.Min(Bound(OTParameter?.stMaximum, 0x1FF), 0x1FF);

        public uint MinimumTOSize => Bound(TOParameter?.stMinimum, 0);

        public uint MaximumTOSize => Math.Min(Bound(TOParameter?.stMaximum, 0x1FF), 0x1FF);

        /// <summary>A parameter's bound (an IEC literal), the default where there is none.</summary>
        private static uint Bound(string stLiteral, uint uiDefault)
        {
            if (string.IsNullOrEmpty(stLiteral))
                return uiDefault;
            try
            {
                return (uint)Math.Max(0, Math.Min(uint.MaxValue, IECParser.GetRawValue(stLiteral, Core.LanguageModel.TypeClass.ULINT)));
            }
            catch (Exception)
            {
                return uiDefault;
            }
        }

        /// <summary>The path as the EDS file writes it (with its placeholders).</summary>
        private string _stEDSPath = string.Empty;

        // The configuration of the connection as the scanner stores it (EthernetIPDevice: host
        // parameters of the connection's settings structure).
        public ushort usConnectionNumber;
        public byte byTimeoutMultiplier;
        public ushort usOTConnectionParams;
        public ushort usTOConnectionParams;
        public byte byTransportClass_Trigger;
        public uint uiTransmissionInhibitScanner;
        public uint uiTransmissionInhibitTarget;
        public ushort usConnectionFlags;

        /// <summary>The default configuration data of a generic connection.</summary>
        public byte[] byDefData;

        /// <summary>Makes this a generic connection: one that no EDS file describes, its sizes and settings all set by the user.</summary>
        public void GenericConnection()
        {
            IsGenericConnection = true;
            stConnectionName = Strings.GenericConnection;
            bOTSizeValid = true;
            bTOSizeValid = true;
        }

        /// <summary>Takes what the EDS file's connection describes (its options, formats, assemblies and path), not the configuration; its sizes where the connection has no connection parameters words.</summary>
        public void CloneOnlyEDSData(EthernetIPConnection edsConnection)
        {
            uiTriggerAndTransport = edsConnection.uiTriggerAndTransport;
            uiConnectionParameters = edsConnection.uiConnectionParameters;
            bOTRPIValid = edsConnection.bOTRPIValid;
            bTORPIValid = edsConnection.bTORPIValid;
            bOTSizeValid = edsConnection.bOTSizeValid;
            bTOSizeValid = edsConnection.bTOSizeValid;
            _uiOTSizeEDS = edsConnection.uiOTSize;
            _uiTOSizeEDS = edsConnection.uiTOSize;
            uiOTSize = usOTConnectionParams != 0 ? Bits(usOTConnectionParams, 0, 0x1FF) : _uiOTSizeEDS;
            uiTOSize = usTOConnectionParams != 0 ? Bits(usTOConnectionParams, 0, 0x1FF) : _uiTOSizeEDS;
            OTParameter = edsConnection.OTParameter;
            TOParameter = edsConnection.TOParameter;
            stOTFormat = edsConnection.stOTFormat;
            stTOFormat = edsConnection.stTOFormat;
            proxyConfigParameterSize = edsConnection.proxyConfigParameterSize;
            proxyConfigParameter = edsConnection.proxyConfigParameter;
            targetConfigParameter = edsConnection.targetConfigParameter;
            _otRPIParameter = edsConnection._otRPIParameter;
            _toRPIParameter = edsConnection._toRPIParameter;
            EDS = edsConnection.EDS;
            targetConfigParameterSize = edsConnection.targetConfigParameterSize;
            proxyConfigAssembly = edsConnection.proxyConfigAssembly;
            targetConfigAssembly = edsConnection.targetConfigAssembly;
            ConsumingAssembly = edsConnection.ConsumingAssembly;
            ProducingAssembly = edsConnection.ProducingAssembly;
            _stEDSPath = edsConnection._stEDSPath;
            DefaultEDSPath = new EPath();
            DefaultEDSPath.Clone(edsConnection.DefaultEDSPath);
            IsGenericConnection = edsConnection.IsGenericConnection;
        }

        /// <summary>
        /// Takes the configuration of the other connection (name, timing, settings words, sizes,
        /// the chosen transfer settings, the path) and, where it comes from an EDS file or is a
        /// generic one, what describes it there.
        /// </summary>
        public void Clone(EthernetIPConnection other)
        {
            if (other.EDS != null || other.IsGenericConnection)
                CloneOnlyEDSData(other);
            ConnectionPath = new EPath();
            ConnectionPath.Clone(other.ConnectionPath);
            Direction = other.Direction;
            OTRealTimeFormat = other.OTRealTimeFormat;
            TORealTimeFormat = other.TORealTimeFormat;
            OTTransmissionType = other.OTTransmissionType;
            TOTransmissionType = other.TOTransmissionType;
            OTRedundantOwner = other.OTRedundantOwner;
            TORedundantOwner = other.TORedundantOwner;
            CopySettingsFrom(other);
            stConnectionName = other.stConnectionName;
            stHelpString = other.stHelpString;
            usConnectionNumber = other.usConnectionNumber;
            uiRPI = other.uiRPI;
            uiOTRPI = other.uiOTRPI;
            uiTORPI = other.uiTORPI;
            byTimeoutMultiplier = other.byTimeoutMultiplier;
            ApplicationType = other.ApplicationType;
            usOTConnectionParams = other.usOTConnectionParams;
            usTOConnectionParams = other.usTOConnectionParams;
            byTransportClass_Trigger = other.byTransportClass_Trigger;
            uiTransmissionInhibitScanner = other.uiTransmissionInhibitScanner;
            uiTransmissionInhibitTarget = other.uiTransmissionInhibitTarget;
            usConnectionFlags = other.usConnectionFlags;
            uiProxyConfigSize = other.uiProxyConfigSize;
            uiTargetConfigSize = other.uiTargetConfigSize;
            uiOTSize = other.uiOTSize != 0 ? other.uiOTSize : Bits(other.usOTConnectionParams, 0, 0x1FF);
            uiTOSize = other.uiTOSize != 0 ? other.uiTOSize : Bits(other.usTOConnectionParams, 0, 0x1FF);
            DefaultEDSPath = other.DefaultEDSPath;
        }

        /// <summary>Takes the other connection's timing and transfer settings (a generic connection that replaces a chosen one keeps them).</summary>
        public void CopySettingsFrom(EthernetIPConnection other)
        {
            uiRPI = other.uiRPI;
            uiOTRPI = other.uiOTRPI;
            uiTORPI = other.uiTORPI;
            _uiOTRPIFileUs = other._uiOTRPIFileUs;
            _uiTORPIFileUs = other._uiTORPIFileUs;
            byTimeoutMultiplier = other.byTimeoutMultiplier;
            uiHeartbeatMultiplier = other.uiHeartbeatMultiplier;
            uiTransmissionInhibitScanner = other.uiTransmissionInhibitScanner;
            uiTransmissionInhibitTarget = other.uiTransmissionInhibitTarget;
            ProductionTriggerType = other.ProductionTriggerType;
            OTConnectionType = other.OTConnectionType;
            TOConnectionType = other.TOConnectionType;
            OTPriority = other.OTPriority;
            TOPriority = other.TOPriority;
        }

        /// <summary>Takes the sizes of the EDS file's connection again (a device update brings a newer file).</summary>
        public void TakeEDSSizes() => (uiOTSize, uiTOSize) = (_uiOTSizeEDS, _uiTOSizeEDS);

        /// <summary>
        /// Gives the connection assemblies of its own: copies of the EDS file's (which the cache
        /// shares), or generic ones of the connection's sizes where the file names none.
        /// </summary>
        public void CreateAssemblies()
        {
            ProducingAssembly = ProducingAssembly != null ? (CIPAssembly)ProducingAssembly.Clone() : CIPAssembly.CreateGenericAssembly(0, (int)uiTOSize, Strings.GenericConnection);
            ConsumingAssembly = ConsumingAssembly != null ? (CIPAssembly)ConsumingAssembly.Clone() : CIPAssembly.CreateGenericAssembly(0, (int)uiOTSize, Strings.GenericConnection);
            proxyConfigAssembly = proxyConfigAssembly != null ? (CIPAssembly)proxyConfigAssembly.Clone() : uiProxyConfigSize > 0 ? CIPAssembly.CreateGenericAssembly(0, (int)uiProxyConfigSize, Strings.GenericConnection) : null;
            targetConfigAssembly = targetConfigAssembly != null ? (CIPAssembly)targetConfigAssembly.Clone() : uiTargetConfigSize > 0 ? CIPAssembly.CreateGenericAssembly(0, (int)uiTargetConfigSize, Strings.GenericConnection) : null;
        }

        /// <summary>
        /// Takes the connection's assemblies again from its EDS file by their keys (one that the
        /// file no longer holds is dropped) with the sizes that they now have.
        /// </summary>
        public void UpdateDataFromEds()
        {
            if (EDS == null)
                return;
            ConsumingAssembly = ConsumingAssembly == null ? null : EDS.GetAssembly(ConsumingAssembly.AssemblyKey);
            ProducingAssembly = ProducingAssembly == null ? null : EDS.GetAssembly(ProducingAssembly.AssemblyKey);
            proxyConfigAssembly = proxyConfigAssembly == null ? null : EDS.GetAssembly(proxyConfigAssembly.AssemblyKey);
            targetConfigAssembly = targetConfigAssembly == null ? null : EDS.GetAssembly(targetConfigAssembly.AssemblyKey);
            if (ConsumingAssembly != null)
                uiOTSize = (uint)ConsumingAssembly.Size;
            if (ProducingAssembly != null)
                uiTOSize = (uint)ProducingAssembly.Size;
            if (proxyConfigAssembly != null)
                uiProxyConfigSize = (uint)proxyConfigAssembly.Size;
            if (targetConfigAssembly != null)
                uiTargetConfigSize = (uint)targetConfigAssembly.Size;
        }

        /// <summary>Whether the I/O data fit a class 1 connection: at most 509 bytes T->O and 505 bytes O->T.</summary>
        public bool CheckConnectionSizes()
        {
            int otsize = ConsumingAssembly != null ? ConsumingAssembly.Size : (int)uiOTSize;
            int tosize = ProducingAssembly != null ? ProducingAssembly.Size : (int)uiTOSize;
            return tosize <= 509 && otsize <= 505;
        }

        public bool IsGenericConnection { get; set; }

        public bool SupportsTriggerCyclic => (uiTriggerAndTransport & 0x10000) != 0;

        public bool SupportsTriggerCoS => (uiTriggerAndTransport & 0x20000) != 0;

        public bool SupportsTriggerApplication => (uiTriggerAndTransport & 0x40000) != 0;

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

        /// <summary>The direction that the EDS file gives (bit 31 of the trigger and transport word).</summary>
        public ConnectionDirection EDSConnectionDirection => (uiTriggerAndTransport & 0x80000000) != 0 ? ConnectionDirection.SERVER : ConnectionDirection.CLIENT;

        public ConnectionDirection Direction { get; set; }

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

        public bool OTPoint2PointSupported => (uiConnectionParameters & 0x40000) != 0;

        public bool TONullSupported => (uiConnectionParameters & 0x100000) != 0;

        public bool TOMulticastSupported => (uiConnectionParameters & 0x200000) != 0;

        public bool TOPoint2PointSupported => (uiConnectionParameters & 0x400000) != 0;

        /// <summary>The settings of the directions, kept in their connection parameters words: connection type in bits 13-14, fixed or variable in bit 9, priority in bits 10-11.</summary>
        public ConnectionType OTConnectionType { get => (ConnectionType)Bits(usOTConnectionParams, 13, 3); set => SetBits(ref usOTConnectionParams, 13, 3, (uint)value); }

        public ConnectionType TOConnectionType { get => (ConnectionType)Bits(usTOConnectionParams, 13, 3); set => SetBits(ref usTOConnectionParams, 13, 3, (uint)value); }

        public TransmissionType OTTransmissionType { get => (TransmissionType)Bits(usOTConnectionParams, 9, 1); set => SetBits(ref usOTConnectionParams, 9, 1, (uint)value); }

        public TransmissionType TOTransmissionType { get => (TransmissionType)Bits(usTOConnectionParams, 9, 1); set => SetBits(ref usTOConnectionParams, 9, 1, (uint)value); }

        public ConnectionPriority OTPriority { get => (ConnectionPriority)Bits(usOTConnectionParams, 10, 3); set => SetBits(ref usOTConnectionParams, 10, 3, (uint)value); }

        public ConnectionPriority TOPriority { get => (ConnectionPriority)Bits(usTOConnectionParams, 10, 3); set => SetBits(ref usTOConnectionParams, 10, 3, (uint)value); }

        /// <summary>The bits of a connection parameters word at the shift, under the mask.</summary>
        private static uint Bits(ushort usWord, int nShift, uint uiMask) => ((uint)usWord >> nShift) & uiMask;

        private static void SetBits(ref ushort usWord, int nShift, uint uiMask, uint uiValue) => usWord = (ushort)((usWord & ~(uiMask << nShift)) | ((uiValue & uiMask) << nShift));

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
            EDS = edsFile;
            bOTRPIValid = ReadNumber(edsFile, items[2], out uiOTRPI, out _otRPIParameter);
            bOTSizeValid = ReadNumber(edsFile, items[3], out _uiOTSize, out OTParameter);
            stOTFormat = items[4];
            ConsumingAssembly = edsFile.GetAssembly(stOTFormat);
            bTORPIValid = ReadNumber(edsFile, items[5], out uiTORPI, out _toRPIParameter);
            bTOSizeValid = ReadNumber(edsFile, items[6], out _uiTOSize, out TOParameter);
            stTOFormat = items[7];
            ProducingAssembly = edsFile.GetAssembly(stTOFormat);
            ReadNumber(edsFile, items[8], out uiProxyConfigSize, out proxyConfigParameterSize);
            proxyConfigAssembly = edsFile.GetAssembly(items[9]);
            proxyConfigParameter = ConfigParameter(edsFile, items[9]);
            ReadNumber(edsFile, items[10], out uiTargetConfigSize, out targetConfigParameterSize);
            targetConfigAssembly = edsFile.GetAssembly(items[11]);
            targetConfigParameter = ConfigParameter(edsFile, items[11]);
            stConnectionName = DeviceNetIOEntry.Unquote(items[12]);
            stHelpString = DeviceNetIOEntry.Unquote(items[13]);
            _stEDSPath = DeviceNetIOEntry.Unquote(string.Join(",", items, 14, items.Length - 14));
            // Without a size item the size is the assembly's.
            uiOTSize = !bOTSizeValid && ConsumingAssembly != null ? (uint)ConsumingAssembly.Size : _uiOTSize;
            uiTOSize = !bTOSizeValid && ProducingAssembly != null ? (uint)ProducingAssembly.Size : _uiTOSize;
            if (proxyConfigAssembly != null && uiProxyConfigSize == 0)
                uiProxyConfigSize = (uint)proxyConfigAssembly.Size;
            if (targetConfigAssembly != null && uiTargetConfigSize == 0)
                uiTargetConfigSize = (uint)targetConfigAssembly.Size;
            _uiOTRPIFileUs = uiOTRPI;
            _uiTORPIFileUs = uiTORPI;
            uiOTRPI /= 1000;
            uiTORPI /= 1000;
            uiRPI = bOTRPIValid && bTORPIValid ? (uiOTRPI + uiTORPI) / 2 : bOTRPIValid ? uiOTRPI : uiTORPI;

            ConnectionPath = new EPath();
            if (!ConnectionPath.SetEPath(_stEDSPath, true))
                return false;
            ConnectionPath.ResolvePlaceholders(edsFile);
            DefaultEDSPath = new EPath();
            DefaultEDSPath.Clone(ConnectionPath);

            ApplicationType = EDSConnectionApplicationType;
            Direction = EDSConnectionDirection;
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
            sb.AppendFormat("\t{0},{1},{2},\r\n", Item(bOTRPIValid, (uiOTRPI == _uiOTRPIFileUs / 1000 ? _uiOTRPIFileUs : uiOTRPI * 1000), _otRPIParameter), Item(bOTSizeValid, uiOTSize, OTParameter), stOTFormat);
            sb.AppendFormat("\t{0},{1},{2},\r\n", Item(bTORPIValid, (uiTORPI == _uiTORPIFileUs / 1000 ? _uiTORPIFileUs : uiTORPI * 1000), _toRPIParameter), Item(bTOSizeValid, uiTOSize, TOParameter), stTOFormat);
            sb.AppendFormat("\t{0},{1},\r\n", Item(proxyConfigParameterSize != null, uiProxyConfigSize, proxyConfigParameterSize), proxyConfigAssembly?.AssemblyKey ?? string.Empty);
            sb.AppendFormat("\t{0},{1},\r\n", Item(targetConfigParameterSize != null, uiTargetConfigSize, targetConfigParameterSize), targetConfigAssembly?.AssemblyKey ?? string.Empty);
            sb.AppendFormat("\t\"{0}\",\r\n\t\"{1}\",\r\n\t\"{2}\";\r\n", stConnectionName, stHelpString, _stEDSPath);
        }

        /// <summary>A number item as the file writes it: the parameter's key, the number, or empty.</summary>
        private static string Item(bool bValid, uint uiValue, CIPParameter parameter)
        {
            if (parameter != null)
                return parameter.ParamKey;
            return bValid ? uiValue.ToString(CultureInfo.InvariantCulture) : string.Empty;
        }

        /// <summary>The parameter that a format item names ("ParamN"), null for an assembly or none.</summary>
        private static CIPParameter ConfigParameter(CIPEDSFile edsFile, string stItem)
        {
            return stItem.Trim().StartsWith("Param", StringComparison.OrdinalIgnoreCase) ? edsFile.GetParam(stItem.Trim()) : null;
        }

        /// <summary>A number item: a number, or a parameter (its default) or an assembly (its size).</summary>
        private static bool ReadNumber(CIPEDSFile edsFile, string stItem, out uint uiValue, out CIPParameter parameter)
        {
            uiValue = 0;
            parameter = null;
            string st = stItem.Trim();
            NumberStyles style = NumberStyles.Integer;
            if (st.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                st = st.Substring(2);
                style = NumberStyles.HexNumber;
            }
            bool bValid = edsFile.TryParseValue(st, style, ref uiValue, ref parameter);
            // A zero number is a valid size, though TryParseValue counts it as none.
            if (!bValid && parameter == null && st == "0")
                bValid = true;
            return bValid;
        }

        public EthernetIPConnection Clone()
        {
            EthernetIPConnection clone = (EthernetIPConnection)MemberwiseClone();
            clone.ConnectionPath = new EPath();
            clone.ConnectionPath.Clone(ConnectionPath);
            clone.DefaultEDSPath = new EPath();
            clone.DefaultEDSPath.Clone(DefaultEDSPath);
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
