/*
 * Gathers the module type numbers and parameter ids of the CAN device configuration, as static
 * readonly fields in an abstract class that cannot be instantiated, plus the message keys in
 * MessageKeys. Being static readonly rather than const, the values are read at run time, so other
 * assemblies see a changed value without being rebuilt. ConfigHelper compares the local device
 * module type with a device's identification type and with a connector's module type.
 */
using System;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice
{
	/// <summary>
	/// Konstanten für die COFile Konfiguration.
	/// </summary>
	public abstract class CANConstants
	{
	    /// <summary>
	    /// Protected, so the class serves only as a holder of static values.
	    /// </summary>
	    protected CANConstants() {}

	    /// <summary>
	    /// A connector counts as the CAN local device connector only when it has this module type
	    /// and the child role.
	    /// </summary>
	    public static readonly Int32 CAN_LOCALDEVICE_MODULETYPE = 17; 
	    public	static readonly Int32 CAN_REMOTE_DEVICE = 18;
        public static readonly Int32 CAN_SAFE_REMOTE_DEVICE = 21;
		
	  public	static readonly UInt32 CAN_DEVICE_NODEID							= 0x1;
	  public	static readonly UInt32 CAN_DEVICE_CONFIGURATOROPTIONS					= 0x2;
	  public	static readonly UInt32 CAN_DEVICE_VENDORDNAME							= 0x14;
	  public	static readonly UInt32 CAN_DEVICE_PRODUCTNAME							= 0x15;
	  public	static readonly UInt32 CAN_DEVICE_UPDATEIOWHILEINSTOP					= 0x18;

	// Offline IO-Mapping vom PC in das Feldbuskoppler- Objekt
	  public	static readonly UInt32 CAN_DEVICE_OD_NUMBER_OBJECTS					= 0x100;
	  public	static readonly UInt32 CAN_DEVICE_OD_OBJECT_ARRAY					= 0x101;
	  public	static readonly UInt32 CAN_DEVICE_OD_OBJECT_FB_ARRAY				= 0x102;
	  public	static readonly UInt32 CAN_DEVICE_OD_SUBOBJECT_ARRAY					= 0x103;
	  public	static readonly UInt32 CAN_DEVICE_OD_SUBOBJECT_FB_ARRAY				= 0x104;
	  public	static readonly UInt32 CAN_DEVICE_OD_OBJECT_OFFLINEINFO_ARRAY		= 0x105;
	  public	static readonly UInt32 CAN_DEVICE_OD_SUBOBJECT_OFFLINEINFO_ARRAY		= 0x106;
	  public	static readonly UInt32 CAN_DEVICE_OD_LWORDOBJECTDATA_ARRAY			= 0x107;
	  public	static readonly UInt32 CAN_DEVICE_OD_LWORDOBJECTDEFAULTDATA_ARRAY		= 0x108;
	  public	static readonly UInt32 CAN_DEVICE_RPDO_CTX_ARRAY						= 0x10A;
	  public	static readonly UInt32 CAN_DEVICE_TPDO_CTX_ARRAY						= 0x10B;
	  public	static readonly UInt32 CAN_DEVICE_HEARTBEATCONSUMING_CTX_ARRAY		= 0x10C;

	  /// <summary>
	  /// The I/O and parameter ranges each span 0x8000 ids. For example, inputs run from 0x30000000
	  /// up to just below 0x30008000, and writable parameters end at 0x3001FFFF.
	  /// </summary>
	  public	static readonly UInt32 CAN_DEVICE_INPUTIORANGESTARTID				= 0x30000000;
	  public	static readonly UInt32 CAN_DEVICE_OUTPUTIORANGESTARTID				= 0x30008000;
	  public	static readonly UInt32 CAN_DEVICE_READPARAMRANGESTARTID				= 0x30010000;
	  public	static readonly UInt32 CAN_DEVICE_WRITEPARAMRANGESTARTID				= 0x30018000;
      public	static readonly UInt32 CAN_DEVICE_LASTWRITEPARAMRANGEID				= 0x3001FFFF;

		public static readonly UInt32 CAN_CONFIG_VERSION						= 0x70001000;
        public static readonly UInt32 MAXPDOCOUNT                               = 512;       
        public static readonly UInt32 MAXSRDOCOUNT                              = 64;

        /// <summary>
        /// The PDO parameters of a remote device as the CAN master reads them: ids (index * 0x1000,
        /// a mapping's entries 2 ids apart), the numbers of PDOs supported, the names of the
        /// structures' members.
        /// </summary>
        public static readonly long CAN_PDORECEIVE_NUMBER_SUPPORTED = 0x4D;
        public static readonly long CAN_PDOTRANSMIT_NUMBER_SUPPORTED = 0x4E;
        /// <summary>
        /// 0x1400 * 0x1000 is 0x1400000, which puts the object index above the low 12 bits of the
        /// id. The receive mapping starts at 0x1600000.
        /// </summary>
        public static readonly long CAN_PDORECEIVE_START_ADDRESS = 0x1400L * 0x1000;
        public static readonly long CAN_PDORECEIVE_MAPPING_START_ADDRESS = 0x1600L * 0x1000;
        public static readonly long CAN_PDOTRANSMIT_START_ADDRESS = 0x1800L * 0x1000;
        public static readonly long CAN_PDOTRANSMIT_MAPPING_START_ADDRESS = 0x1A00L * 0x1000;
        /// <summary>
        /// Adding one per-PDO increment moves to the next mapping, for example from 0x1600000 to
        /// 0x1601000.
        /// </summary>
        public static readonly long CAN_PDORECEIVE_MAPPING_INCREMENT_PER_PDO = 0x1000;
        public static readonly long CAN_PDORECEIVE_MAPPING_INCREMENT_PER_PARAM = 2;
        public static readonly string CAN_PARAMETER_PDO_COBID = "COBID";
        public static readonly string CAN_PARAMETER_PDO_TRANSMISSIONTYPE = "TransmissionType";
        public static readonly string CAN_PARAMETER_PDO_INHIBITTIME = "InhibitTime";
        public static readonly string CAN_PARAMETER_PDO_EVENTTIME = "EventTime";
        public static readonly string CAN_PARAMETER_PDO_MAPPING_INDEX = "Index";
        public static readonly string CAN_PARAMETER_PDO_MAPPING_SUBINDEX = "SubIndex";
        public static readonly string CAN_PARAMETER_PDO_MAPPING_OBJECTLENGTH = "ObjectLength";
        public static readonly string CAN_NAME_SETTINGS = "Settings";
        public static readonly string CAN_NAME_GENERIC_COBID = "Generic COB-ID";
        public static readonly string CAN_STRUCT_PDO_COMMUNICATION_PARAMETER = "Struct_PDOCommunicationParameter";
        public static readonly string CAN_STRUCT_PDO_MAPPING = "Struct_PDOParameters";
	}

	/// <summary>
	/// Holds message keys as const strings, and its protected constructor lets the class serve only
	/// as a holder.
	/// </summary>
	public abstract class MessageKeys
	{
		public const string DeviceDescriptionConverterError	= "DeviceDescriptionConverterError";
		public const string ImportError						= "ImportError";
		public const string EDSInstalled					= "EdsInstalled";
		public const string EDSOverwriteError				= "EdsOverwriteError";

        protected MessageKeys()
        {
        }
    }
 }
