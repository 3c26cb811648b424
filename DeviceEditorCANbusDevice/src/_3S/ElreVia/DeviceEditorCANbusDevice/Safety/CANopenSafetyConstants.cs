/*
 * Holds the fixed names and numbers that the CANopen safety code uses to find and type its
 * configuration. These are the module type number, the parameter ids of the safe I/O ranges and
 * the SRDO direction, and the type names. They also include the member names of the safe I/O range
 * struct and the SRDO communication parameter struct. Every value is static and cannot be changed
 * at run time.
 */
namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety
{
    public abstract class CANopenSafetyConstants
    {
        public static readonly int CANOPENSAFETYDEVICE_MODULETYPE = 26;

        public static readonly uint SAFEIORANGES_ID = 0x000B;
        public static readonly uint SRDO_DIRECTION_ID = 0x000A;

        public static readonly string DATATYPE_NAMESPACE = "localTypes";

        /// <summary>
        /// The SRDO direction is typed as a two-element DWORD array from the std namespace, with
        /// indexes 0 and 1.
        /// </summary>
        public static readonly string SRDO_DIRECTION_TYPE = "std:ARRAY [0..1] OF DWORD";
        public static readonly string SAFEIORANGE_TYPE = "Struct_SafeIoRange";
        /// <summary>
        /// Built from the type namespace at type initialization, so it reads
        /// "localTypes:Struct_SRDOCommunicationParameter".
        /// </summary>
        public static readonly string SRDO_CONFIG_TYPE = DATATYPE_NAMESPACE + ":" + "Struct_SRDOCommunicationParameter";

        /// <summary>
        /// These member names are const, so they are compiled into the code that uses them and can
        /// serve as switch case labels.
        /// </summary>
        public const string STRUCT_SAFEIORANGE_RANGENAME = "RangeName";
        public const string STRUCT_SAFEIORANGE_DATATYPE = "DataType";
        public const string STRUCT_SAFEIORANGE_COUNT = "Count";
        public const string STRUCT_SAFEIORANGE_FORCENEWSRDO = "ForceNewSRDO";
        public const string STRUCT_SAFEIORANGE_PLAINOBJECTINDEX = "PlainObjectIndex";
        public const string STRUCT_SAFEIORANGE_INVERSEOBJECTINDEX = "InverseObjectIndex";

        /// <summary>
        /// These name the members of the SRDO communication parameter struct that SRDO_CONFIG_TYPE
        /// refers to.
        /// </summary>
        public static readonly string SRDO_CONFIG_COBID1 = "COBID1";
        public static readonly string SRDO_CONFIG_COBID2 = "COBID2";
        public static readonly string SRDO_CONFIG_DIRECTION = "Direction";
        public static readonly string SRDO_CONFIG_SCT = "SCT";
        public static readonly string SRDO_CONFIG_SRVT = "SRVT";
        public static readonly string SRDO_CONFIG_LENGTH = "Length";
        public static readonly string SRDO_CONFIG_CRC = "CRC";
        public static readonly string SRDO_CONFIG_CRCSUBINDEX = "CRCSubIndex";
        public static readonly string SRDO_CONFIG_REFRESHTIME = "RefreshTime";
    }
}
