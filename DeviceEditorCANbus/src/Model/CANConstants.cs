/*
 * Holds the fixed ids and names that the CAN device editor uses to address parameters of a CANbus,
 * a CANopen manager and a CANopen remote device, plus the sub-element names inside those
 * parameters and default timing values. Nothing is computed at run time except the PDO base ids,
 * which are products evaluated once when the type is initialised. Parameter ids are only unique
 * within one device description. The same value, 0x1, therefore serves as the baud rate of a
 * CANbus, the node id of a manager and the node id of a remote device.
 */
namespace PELTELOR.ElreVia.DeviceEditorCANbus
{
    /// <summary>
    /// The device types and the parameter ids, sub-element names and defaults of the CANbus,
    /// CANopen manager and CANopen remote device descriptions that the master side reads and
    /// writes. The PDOs of a remote device stand at their communication index * 0x1000 (a PDO's
    /// settings, +1 its COB-ID formula, +2 whether the manager processes it), their mapping
    /// entries two ids apart from the mapping index * 0x1000 (the entry, +1 its I/O channel).
    /// </summary>
    public abstract class CANConstants
    {
        /// <summary>
        /// The protected constructor together with abstract keeps the class from being
        /// instantiated, while derived classes can still use the constants without qualifying them.
        /// </summary>
        protected CANConstants() { }

        // device and connector types
        public static readonly int CAN_TYPE = 15;
        /// <summary>
        /// The fields are static readonly rather than const, so they cannot serve as case labels or
        /// attribute arguments. Referencing assemblies also read the current value at run time
        /// instead of a copy fixed when they were compiled.
        /// </summary>
        public static readonly int CANOPEN_MANAGER = 16;
        public static readonly int REMOTE_DEVICE = 18;
        public static readonly int CAN_MODULE = 19;
        public static readonly int SAFE_REMOTE_DEVICE = 21;
        /// <summary>
        /// Equal to CAN_MODULE (19), yet a separate field, so changing one of them does not change
        /// the other.
        /// </summary>
        public static readonly int CAN_DEVICE_MODULE_CONTYPE = 19;

        // CANbus
        public static readonly long CAN_CANBUS_BAUDRATE = 0x1;

        // CANopen manager
        public static readonly long CAN_CANMANAGERNODEID = 0x1;
        /// <summary>
        /// The manager's own settings run without gaps from 0x10 to 0x18 and from 0x20 to 0x2B.
        /// </summary>
        public static readonly long CAN_SYNCENABLE = 0x10;
        public static readonly long CAN_SYNCPERIOD = 0x11;
        public static readonly long CAN_HEARTBEATENABLE = 0x12;
        public static readonly long CAN_HEARRTBEATNODEID = 0x13;
        public static readonly long CAN_HEARRTBEATTIME = 0x14;
        public static readonly long CAN_HEARRTBEATRATIO = 0x15;
        public static readonly long CAN_SUPPORTDEVICESCAN = 0x16;
        public static readonly long CAN_DISABLE_CONDITIONALCOMPILE = 0x17;
        public static readonly long CAN_DISABLE_DIAGSTRINGS = 0x18;
        public static readonly long CAN_EMCY_DEFAULT = 0x20;
        public static readonly long CAN_EXPERTSETTINGS_DEFAULT = 0x21;
        public static readonly long CAN_EXPLICITDEACTIVATINGPDOS_DEFAULT = 0x22;
        public static readonly long CAN_OPTIONAL_DEVICE_DEFAULT = 0x23;
        public static readonly long CAN_PREFERRED_SUPERVISING_MECHANISM = 0x24;
        public static readonly long CAN_RESETNODE_DEFAULT = 0x25;
        public static readonly long CAN_SDOTIMEOUT_DEFAULT = 0x26;
        public static readonly long CAN_SDOCHANNEL_CONFIGLENGTH = 0x27;
        public static readonly long CAN_SDOCHANNEL_CONFIG = 0x28;
        public static readonly long CAN_TIMEPRODUCERTIME = 0x29;
        public static readonly long CAN_REDUNDANCY_ENABLE = 0x2A;
        public static readonly long CAN_REDUNDANCY_NODEID = 0x2B;

        // CANopen remote device (ids 7 to 10 are removed from an old configuration by CANHelper)
        public static readonly long CAN_DEVICE_NODEID = 0x1;
        /// <summary>
        /// Remote device settings sit in groups: 0x43 to 0x50 for general and PDO settings, and
        /// 0x60 to 0x66 for supervision, sync and reset. From 0x100 come the heartbeat consumers;
        /// the n-th one is at 0x100 + 0x10·(n−1), so the third is at 0x120.
        /// </summary>
        public static readonly long CAN_DEVICE_CONFIGURED_BAUDRATE = 0x43;
        public static readonly long CAN_DEVICE_SUPPORTEDFUNCTIONS = 0x44;
        public static readonly long CAN_DEVICE_DEVICETYPE = 0x45;
        public static readonly long CAN_DEVICE_GENERALOPTIONS = 0x46;
        public static readonly long CAN_DEVICE_EXPERTSETTINGS = 0x47;
        public static readonly long CAN_DEVICE_EXPLICITDEACTIVATEPDO = 0x48;
        public static readonly long CAN_DEVICE_SDOTIMEOUT = 0x49;
        public static readonly long CAN_DEVICE_NROFRXPDO = 0x4A;
        public static readonly long CAN_DEVICE_SUPPORTED_RPDOS = 0x4B;
        public static readonly long CAN_DEVICE_SUPPORTED_TPDOS = 0x4C;
        public static readonly long CAN_PDORECEIVE_NUMBER_SUPPORTED = 0x4D;
        public static readonly long CAN_PDOTRANSMIT_NUMBER_SUPPORTED = 0x4E;
        public static readonly long CAN_PDO_AUTOCONFIG = 0x4F;
        public static readonly long DISABLEGENERATEIOMAPPING_ID = 0x50;
        public static readonly long CAN_DEVICE_NODEGUARDING = 0x60;
        public static readonly long CAN_DEVICE_HEARTBEATPRODUCERTIME = 0x61;
        public static readonly long CAN_DEVICE_EMERGENCY = 0x62;
        public static readonly long CAN_DEVICE_EMCYINHIBITTIME = 0x63;
        public static readonly long CAN_DEVICE_SYNC = 0x64;
        public static readonly long CAN_DEVICE_SYNCWINDOWLENGTH = 0x65;
        public static readonly long CAN_DEVICE_RESETNODE_SUBINDEX = 0x66;
        /// <summary>The heartbeat consumers follow 16 ids apart.</summary>
        public static readonly long CAN_DEVICE_HEARTBEATCONSUMER1 = 0x100;

        // PDOs of a remote device
        public static readonly long CAN_PDORECEIVE_START_ADDRESS = 0x1400L * 0x1000;
        /// <summary>
        /// The bases are the CANopen object indexes of the first receive PDO's communication
        /// (0x1400) and mapping (0x1600) objects and of the first transmit PDO's (0x1800, 0x1A00),
        /// multiplied by 0x1000. The first receive PDO's settings are therefore at 0x1400000 and
        /// its COB-ID formula at 0x1400001.
        /// </summary>
        public static readonly long CAN_PDORECEIVE_MAPPING_START_ADDRESS = 0x1600L * 0x1000;
        public static readonly long CAN_PDOTRANSMIT_START_ADDRESS = 0x1800L * 0x1000;
        /// <summary>
        /// The L suffix keeps each product in 64-bit arithmetic, matching the long fields.
        /// </summary>
        public static readonly long CAN_PDOTRANSMIT_MAPPING_START_ADDRESS = 0x1A00L * 0x1000;
        /// <summary>
        /// One PDO step is 0x1000, so each PDO's id follows its object index. The mapping of the
        /// third receive PDO (index 0x1602) starts at 0x1602000, its entries lie at 0x1602000,
        /// 0x1602002 and so on, and the I/O channel of its second entry is at 0x1602003.
        /// </summary>
        public static readonly long CAN_PDORECEIVE_MAPPING_INCREMENT_PER_PDO = 0x1000;
        /// <summary>
        /// The step of 2 leaves the odd id after each mapping entry for that entry's I/O channel,
        /// so 0x800 entries fit into one PDO's 0x1000 range.
        /// </summary>
        public static readonly long CAN_PDORECEIVE_MAPPING_INCREMENT_PER_PARAM = 2;

        // channels of a module
        public static readonly long CAN_FIRST_CHANNEL_RECEIVE_PROCESSDATA = 0x10001;
        /// <summary>
        /// Receive and transmit channel numbers of a module start from different bases, 0x10000
        /// apart.
        /// </summary>
        public static readonly long CAN_FIRST_CHANNEL_TRANSMIT_PROCESSDATA = 0x20001;

        // sub-elements
        public static readonly string CAN_SUPPORTED_BAUDRATE_10 = "Baudrate10";
        /// <summary>
        /// The nine names follow the CAN bit rates in kbit/s, from 10 to 1000. They are plain
        /// strings, so the compiler cannot catch a misspelled name.
        /// </summary>
        public static readonly string CAN_SUPPORTED_BAUDRATE_20 = "Baudrate20";
        public static readonly string CAN_SUPPORTED_BAUDRATE_50 = "Baudrate50";
        public static readonly string CAN_SUPPORTED_BAUDRATE_100 = "Baudrate100";
        public static readonly string CAN_SUPPORTED_BAUDRATE_125 = "Baudrate125";
        public static readonly string CAN_SUPPORTED_BAUDRATE_250 = "Baudrate250";
        public static readonly string CAN_SUPPORTED_BAUDRATE_500 = "Baudrate500";
        public static readonly string CAN_SUPPORTED_BAUDRATE_800 = "Baudrate800";
        public static readonly string CAN_SUPPORTED_BAUDRATE_1000 = "Baudrate1000";
        public static readonly string CAN_SUPPORTED_HEARTBEATPRODUCING_SUPPORTED = "HeartbeatProducing";
        public static readonly string CAN_SUPPORTED_HEARTBEATCONSUMING_SUPPORTED = "HeartbeatConsuming";
        public static readonly string CAN_SUPPORTED_NODEGUARDING_SUPPORTED = "Nodeguarding";
        public static readonly string CAN_SUPPORTED_EMCY_SUPPORTED = "Emergency";
        public static readonly string CAN_SUPPORTED_TIMESTAMP_SUPPORTED = "TimeStamp";
        public static readonly string CAN_SUPPORTED_SYNC_SUPPORTED = "Sync";
        public static readonly string CAN_GENERALOPTIONS_FLAG_OPTIONAL = "Optional";
        public static readonly string CAN_GENERALOPTIONS_FLAG_RESETNODE = "ResetNode";
        public static readonly string CAN_EMERGENCY_ENABLE = "Enable";
        public static readonly string CAN_NODEGUARDING_GUARDTIME = "GuardTime";
        public static readonly string CAN_NODEGUARDING_LIFETIMEFACTOR = "LifeTimeFactor";
        public static readonly string CAN_HEARTBEAT_CONSUMING_NODE_ID = "NodeID";
        public static readonly string CAN_HEARTBEAT_CONSUMING_HEARTBEATTIME = "HeartbeatTime";
        public static readonly string CAN_PARAMETER_PDO_COBID = "COBID";
        public static readonly string CAN_PARAMETER_PDO_TRANSMISSIONTYPE = "TransmissionType";
        public static readonly string CAN_PARAMETER_PDO_INHIBITTIME = "InhibitTime";
        public static readonly string CAN_PARAMETER_PDO_EVENTTIME = "EventTime";
        public static readonly string CAN_PARAMETER_PDO_INHIBITTIMEAVAILABLE = "InhibitTimeAvailable";
        public static readonly string CAN_PARAMETER_PDO_EVENTTIMEAVAILABLE = "EventTimeAvailable";
        public static readonly string CAN_PARAMETER_PDO_PARAMETERAVAILABLE = "ParameterAvailable";

        // names and types of parameters that the master adds
        public static readonly string CAN_NAME_SETTINGS = "Settings";
        public static readonly string CAN_NAME_GENERIC_COBID = "Generic COB-ID";
        public static readonly string CAN_NAME_PROCESS_BY_CANOPENMANAGER = "Process by CANopen manager";
        public static readonly string CAN_PARAMETER_PDO_NUMBER = "PDO number";
        public static readonly string CAN_PARAMETER_EXPERTSETTINGS = "Expert settings";
        public static readonly string CAN_PARAMETER_EXPLICITDEACTIVATEPDO = "ExplicitDeactivatePDO";
        public static readonly string CAN_PARAMETER_SDOTIMEOUT = "SDO timeout";
        public static readonly string CAN_STRUCT_PDO_COMMUNICATION_PARAMETER = "Struct_PDOCommunicationParameter";
        public static readonly string CAN_STRUCT_PDO_MAPPING = "Struct_PDOParameters";

        // libraries that a CANopen configuration needs (placeholders) and the diagnosis type of a module
        public static readonly string REQUIREDLIB_CANCONFIG = "CANopen Configuration";
        public static readonly string REQUIREDLIB_CANOPENSTACK = "CANopen Stack";
        public static readonly long MODULE_DIAG_TYPE_ID = 0x11;

        // defaults
        public static readonly ushort CAN_HEARTBEATTIME_DEFAULT = 200;
        /// <summary>
        /// These defaults are ushort, so a default above 65535 would not compile.
        /// </summary>
        public static readonly ushort CAN_HEARTBEATRATIO_DEFAULT = 150;
        /// <summary>
        /// With these defaults a guarded node's lifetime, guard time times lifetime factor, comes
        /// to 100 × 3 = 300 ms.
        /// </summary>
        public static readonly ushort CAN_NODEGUARDING_GUARDTIME_DEFAULT = 100;
        public static readonly ushort CAN_NODEGUARDING_LIFETIME_DEFAULT = 3;
    }
}
