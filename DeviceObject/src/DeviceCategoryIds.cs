namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Numeric device category identifiers as used in device descriptions. Values are grouped by
    /// fieldbus, with gaps between groups, and must never be renumbered because stored descriptions
    /// refer to them. The safety categories reuse the number of their non-safety counterpart plus
    /// 101000, for example PROFIBUS_DP_SLAVE 33 becomes PROFIBUS_DP_F_SLAVE 101033,
    /// PROFIBUS_DP_MODULE 36 becomes 101036 and SERCOSIII_MODUL 72 becomes 101072. SoftMotion
    /// drives take 1024 to 1029 and encoders 1152 to 1155; PLC categories sit at 4096 and above,
    /// and the FDT categories at 4055 to 4057, just below PLC. A new constant has to pick an unused
    /// number, since a duplicate would make two categories indistinguishable to every consumer
    /// comparing these integers.
    /// </summary>
    public abstract class DeviceCategoryIds
    {
        #region CANopen
        /// <summary>Category of CANopen Master</summary>
        /// <since>2.3.9.0</since>
        public const int CANOPEN_CANBUS = 15;

        /// <summary>Category for CANopen Master connected devices</summary>
        /// <since>2.3.9.0</since>
        public const int CANOPEN_CANMANAGER = 16;

        /// <summary>Category for CANopen Master connected LocalDevices</summary>
        /// <since>2.3.9.0</since>
        public const int CANOPEN_CANLOCALDEVICE = 17;

        /// <summary>Category for CANopen Master connected RemoteDevices</summary>
        /// <since>3.5.1.40</since>
        public const int CANOPEN_CANREMOTEDEVICE = 18;

        /// <summary>Category of CANopen Slave connected Modules</summary>
        /// <since>2.3.9.0</since>
        public const int CANOPEN_CANMODULE = 19;
        #endregion
        #region ProfibusDP
        /// <summary>Category of Profibus DP master</summary>
        /// <since>2.3.9.0</summary>
        public const int PROFIBUS_DP_MASTER = 32;

        /// <summary>Category of Profibus DP slaves</summary>
        /// <since>2.3.9.0</since>
        public const int PROFIBUS_DP_SLAVE = 33;

        /// <summary>Category of Profibus DP device</summary>
        /// <since>2.3.9.0</since>
        public const int PROFIBUS_DP_DEVICE = 34;

        /// <summary>Category of Profibus DP modules</summary>
        /// <since>2.3.9.0</since>
        public const int PROFIBUS_DP_MODULE = 36;
        #endregion
        #region EtherCAT
        /// <summary>Category of EtherCAT master</summary>
        /// <since>2.3.9.0</summary>
        public const int ETHERCAT_MASTER = 64;

        /// <summary>Category of EtherCAT slaves</summary>
        /// <since>2.3.9.0</since>
        public const int ETHERCAT_SLAVE = 65;

        /// <summary>Category of EtherCAT device</summary>
        /// <since>2.3.9.0</since>
        public const int ETHERCAT_DEVICE = 66;
        #endregion
        #region SercosIII
        /// <summary>Category of Sercos3 master</summary>
        /// <since>3.3.0.0</summary>
        public const int SERCOSIII_MASTER = 70;

        /// <summary>Category of SercosIII slaves</summary>
        /// <since>3.3.0.0</since>
        public const int SERCOSIII_SLAVE = 71;

        /// <summary>Category of SercosIII modules</summary>
        /// <since>3.3.0.0</since>
        public const int SERCOSIII_MODUL = 72;

        /// <summary> Category for SercosIII License Modules </summary>
        /// <since>3.3.0.0</since>
        public const int SERCOSIII_SAFETYMODULE = 101072;
        #endregion
		#region ProfiNET
        /// <summary>Category of Profinet master</summary>
        /// <since>3.3.0.0</summary>
        public const int PROFINETIO_MASTER = 80;

        /// <summary>Category of Profinet slaves</summary>
        /// <since>3.3.0.0</since>
        public const int PROFINETIO_SLAVE = 81;

        /// <summary>Category of Profinet modules</summary>
        /// <since>3.3.0.0</since>
        public const int PROFINETIO_MODUL = 82;

        /// <summary>Category of Profinet device</summary>
        /// <since>3.3.0.0</summary>
        public const int PROFINETIO_DEVICE = 83;

        /// <summary>Category of Profinet submodule</summary>
        /// <since>3.3.0.0</summary>
        public const int PROFINETIO_SUBMODULE = 84;

        /// <summary>Category for Profinet shared device modules</summary>
        /// <since>3.3.0.0</summary>
        public const int PROFINETIO_DEVICE_MODULE = 87;
		#endregion
        #region Modbus
        /// <summary>Category Modbus Serial Master</summary>
        /// <since>3.3.0.0</since>
        public const int MODBUS_SERIAL_MASTER = 90;

        /// <summary>Category Modbus Serial Slave</summary>
        /// <since>3.3.0.0</since>
        public const int MODBUS_SERIAL_SLAVE = 91;

        /// <summary>Category Modbus Serial Port</summary>
        /// <since>3.3.0.0</since>
        public const int MODBUS_SERIAL_PORT = 92;

        /// <summary>Category Modbus Serial Device</summary>
        /// <since>3.3.0.0</since>
        public const int MODBUS_SERIAL_DEVICE = 94;
        
        #endregion
        #region EtherNetIP
        /// <summary>Category of EtherNet/IP scanner</summary>
        public const int ETHERNETIP_SCANNER = 100;

        /// <summary>Category of EtherNet/IP target</summary>
        public const int ETHERNETIP_TARGET = 101;

        /// <summary>Category of EtherNet/IP modules</summary>
        public const int ETHERNETIP_MODULE = 102;
        #endregion
        #region SBus
        /// <summary>Category of SBus</summary>
        public const int WAGO_SBUS = 140;
        #endregion

        #region SoftMotion
        /// <summary> Category for virtual SoftMotion Drives </summary>
        /// <since>3.3.0.0</since>
        public const int SOFTMOTION_VIRTUAL_DRIVE = 1024;

        /// <summary> Category for PosControl SoftMotion Drives </summary>
        /// <since>3.3.0.0</since>
        public const int SOFTMOTION_POSCONTROL_DRIVE = 1025;

        /// <summary> Category for CAN SoftMotion Drives </summary>
        /// <since>3.3.0.0</since>
        public const int SOFTMOTION_CAN_DRIVE = 1026;

        /// <summary> Category for EtherCAT SoftMotion Drives </summary>
        /// <since>3.3.0.0</since>
        public const int SOFTMOTION_ETHERCAT_DRIVE = 1027;

        /// <summary> Category for SercosIII SoftMotion Drives </summary>
        /// <since>3.3.0.0</since>
        public const int SOFTMOTION_SERCOSIII_DRIVE = 1028;

        /// <summary> Category for Specific SoftMotion Drives </summary>
        /// <since>3.3.0.0</since>
        public const int SOFTMOTION_SPECIFIC_DRIVE = 1029;
        
        /// <summary> Category for encoder </summary>
        /// <since>3.3.0.0</since>
        public const int SOFTMOTION_ENCODER = 1152;

        /// <summary> Category for fix encoder </summary>
        /// <since>3.3.0.0</since>
        public const int SOFTMOTION_FIXENCODER = 1153;

        /// <summary> Category for CAN encoder </summary>
        /// <since>3.3.0.0</since>
        public const int SOFTMOTION_CANENCODER = 1154;

        /// <summary> Category for EtherCAT encoder </summary>
        /// <since>3.3.0.0</since>
        public const int SOFTMOTION_ETCENCODER = 1155;

        #endregion
        #region PLC
        /// <summary>category for PLCs (but not SPS)</summary>
        public const int PLC = 4096;

        /// <summary>category for SPSs (but not PLCs)</summary>
        public const int SAFETY_PLC = 4098;

        /// <summary>category for PLCs supporting SoftMotion</summary>
        /// <since>3.3.0.0</since>
        public const int SOFTMOTION_PLC = 4102;

        #endregion
        #region SafetyBits

        /// <summary>category for ProfibusDP Safety Slaves</summary>
        public const int PROFIBUS_DP_F_SLAVE = 101033;

        /// <summary>category for ProfibusDP Safety Modules</summary>
        public const int PROFIBUS_DP_F_MODULE = 101036;

        #endregion
        #region FDT DTM Categories

        /// <summary> Category for Fdt CommDtm (Profile Communication Device)</summary>
        /// <since>3.4.3.0</since>
        public const int FDT_COMM_DTM = 4055;

        /// <summary> Category for Fdt GatewayDtm (Profile Gateway Device)</summary>
        /// <since>3.4.3.0</since>
        public const int FDT_GATEWAY_DTM = 4056;

        /// <summary> Category for Fdt SlaveDtm (Profile Slave Device)</summary>
        /// <since>3.4.3.0</since>
        public const int FDT_SLAVE_DTM = 4057;

        #endregion

        /// <summary>
        /// Protected constructor: the class cannot be instantiated directly, but derived classes
        /// may inherit the constants.
        /// </summary>
        protected DeviceCategoryIds()
        {
        }
    }
}
