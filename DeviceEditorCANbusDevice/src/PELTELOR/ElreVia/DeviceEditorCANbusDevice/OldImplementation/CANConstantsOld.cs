namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.OldImplementation
{
    /// <summary>
    /// The parameter ids of the first configuration of a simple slave (before the configuration
    /// version 3.5.4.0): its identity, the numbers of its I/O and SDO ranges with one parameter a
    /// range from their start ids, whether all PDOs are enabled; and the members of the range
    /// structures. The ids shared with the current configuration keep its values; the others are
    /// this project's own, named by no device description in the tree.
    /// </summary>
    public abstract class CANConstantsOld
    {
        public static readonly long CAN_DEVICE_NODEID = CANConstants.CAN_DEVICE_NODEID;
        public static readonly long CAN_DEVICE_VENDORDNAME = CANConstants.CAN_DEVICE_VENDORDNAME;
        public static readonly long CAN_DEVICE_PRODUCTNAME = CANConstants.CAN_DEVICE_PRODUCTNAME;
        public static readonly long CAN_DEVICE_VENDORDID = 0x16;
        public static readonly long CAN_DEVICE_PRODUCTNUMBER = 0x17;
        public static readonly long CAN_DEVICE_REVISIONNUMBER = 0x19;
        public static readonly long CAN_DEVICE_NUMBER_IO_RANGES = 0x1A;
        public static readonly long CAN_DEVICE_NUMBER_PARAMRANGES = 0x1B;
        public static readonly long CAN_DEVICE_ALLPDOSENABLED = 0x1C;
        public static readonly long CAN_DEVICE_IORANGESTARTID = CANConstants.CAN_DEVICE_INPUTIORANGESTARTID;
        public static readonly long CAN_DEVICE_PARAMRANGESTARTID = CANConstants.CAN_DEVICE_READPARAMRANGESTARTID;

        public const string STRUCT_IORANGE_RANGENAME = CANConfigTypes.STRUCT_IORANGE_RANGENAME;
        public const string STRUCT_IORANGE_DATATYPE = CANConfigTypes.STRUCT_IORANGE_DATATYPE;
        public const string STRUCT_IORANGE_COUNT = CANConfigTypes.STRUCT_IORANGE_COUNT;
        public const string STRUCT_IORANGE_IOTYPE = "IoType";
        public const string STRUCT_IORANGE_FORCENEWPDO = CANConfigTypes.STRUCT_IORANGE_FORCENEWPDO;
        public const string STRUCT_PARAMETERRANGE_RANGENAME = CANConfigTypes.STRUCT_PARAMETERRANGE_RANGENAME;
        public const string STRUCT_PARAMETERRANGE_DATATYPE = CANConfigTypes.STRUCT_PARAMETERRANGE_DATATYPE;
        public const string STRUCT_PARAMETERRANGE_COUNT = CANConfigTypes.STRUCT_PARAMETERRANGE_COUNT;
        public const string STRUCT_PARAMETERRANGE_ACCESSTYPE = "AccessType";
    }
}
