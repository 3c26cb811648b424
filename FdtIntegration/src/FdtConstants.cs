/*
 * Shared constants for the FDT integration: bus category numbers, parameter ids and names,
 * parameter type strings, file and key names, and GUIDs identifying archive plug-ins, properties,
 * protocols and commands. The class is pure data with no behaviour. Values declared const are
 * copied into calling code when it compiles, so changing one takes effect there only after a
 * rebuild, while static readonly values are read at run time. DtmCatalogHelper compares each
 * factory's bus category with FDTUUID_GENERIC to choose its fallback factory.
 */
using System;

namespace PELTELOR.ElreVia.FdtIntegration
{
	//---Class FdtConstants---------------------------------------------------------------------------
	public class FdtConstants
	{
		#region >--- CONSTS ---

		#region >--- BUS CATEGORY IDs ---

		/// <summary>
		/// The three generic DTM categories are consecutive; the connector ids further down reuse
		/// the communication and gateway values.
		/// </summary>
		public const int BUS_GENERIC_COMM_DTM = 0xFD7;
		public const int BUS_GENERIC_GATEWAY_DTM = 0xFD8;
		public const int BUS_GENERIC_DEVICE_DTM = 0xFD9;

		/// <summary>
		/// Each bus family takes its own block of neighbouring values, for example CAN from 0x10 to
		/// 0x13 and PROFIBUS from 0x20 to 0x21.
		/// </summary>
		public const int BUS_CAN_MANAGER = 0x10;
		public const int BUS_CAN_LOCAL = 0x11;
		public const int BUS_CAN_REMOTE = 0x12;
		public const int BUS_CAN_MODULE = 0x13;

		public const int BUS_PROFIBUS_MASTER = 0x20;
		public const int BUS_PROFIBUS_SLAVE = 0x21;

		public const int BUS_MODBUSTCP = 0x59;

		public const int BUS_ETHERNETIP_TARGET = 0x65;
		public const int BUS_ETHERNETIP_MODULE = 0x66;

		public const int BUS_HART = 0x81;

		public const int PLC_DEVICE = 0x1000;
		#endregion

		public const String FDT_SCAN_FACTORY_GUID = "F65D43DB-CFE2-4384-9DCB-508440B272BF";
		public readonly static long PARAM_ID_BUS_ADDRESS = 1;

		/// <summary>
		/// The generic parameter ids share one high block: project entries 0xFD70001 to 0xFD70002,
		/// DTM record entries 0xFD70003 to 0xFD70005, and identity entries 0xFD70010 to 0xFD70013,
		/// each with a PARAM_NAME of the same suffix.
		/// </summary>
		public readonly static long PARAM_ID_PROJECTATTRIBUTES = 0xFD70001L;
		public readonly static long PARAM_ID_PROJECTENGINEERINGDATA = 0xFD70002L;
		
		public readonly static long PARAM_ID_DTMATTRIBUTES = 0xFD70003L;
		public readonly static long PARAM_ID_DTMDATA = 0xFD70004L;
		public readonly static long PARAM_ID_DTMENGINEERINGDATA = 0xFD70005L;

		public readonly static long PARAM_ID_DEVICENAME = 0xFD70010L;
		public readonly static long PARAM_ID_VENDOR = 0xFD70011L;
		public readonly static long PARAM_ID_HWVERSION = 0xFD70012L;
		public readonly static long PARAM_ID_SWVERSION = 0xFD70013L;

		public readonly static string PARAM_NAME_BUS_ADDRESS = "DeviceAddress";
		
		/// <summary>
		/// Project and DTM record names use a prefix and colon, while identity names are bare.
		/// </summary>
		public readonly static string PARAM_NAME_PROJECTATTRIBUTES = "Project:CustomAttributes";
		public readonly static string PARAM_NAME_PROJECTENGINEERINGDATA = "Project:EngineeringData";

		public readonly static string PARAM_NAME_DTMATTRIBUTES = "DTMRecord:CustomAttributes";
		public readonly static string PARAM_NAME_DTMDATA = "DTMRecord:DTMData";
		public readonly static string PARAM_NAME_DTMENGINEERINGDATA = "DTMRecord:EngineeringData";

		public readonly static string PARAM_NAME_DEVICENAME = "Name";
		public readonly static string PARAM_NAME_VENDOR = "Vendor";
		public readonly static string PARAM_NAME_HWVERSION = "HwVersion";
		public readonly static string PARAM_NAME_SWVERSION = "SwVersion";
		
		/// <summary>
		/// Each type string joins the std: prefix to a type name; bytes appear once as raw data and
		/// twice as signed and unsigned numbers.
		/// </summary>
		public readonly static string PARAM_TYPE_BOOL = "std:BOOL";
		public readonly static string PARAM_TYPE_BYTE = "std:BYTE";
		public readonly static string PARAM_TYPE_BYTE_NUMERIC = "std:SINT";
		public readonly static string PARAM_TYPE_BYTE_UNSIGNED_NUMERIC = "std:USINT";
		public readonly static string PARAM_TYPE_WORD = "std:WORD";
		public readonly static string PARAM_TYPE_INT16 = "std:INT";
		public readonly static string PARAM_TYPE_UINT16 = "std:UINT";
		public readonly static string PARAM_TYPE_DWORD = "std:DWORD";
		public readonly static string PARAM_TYPE_STRING = "std:STRING";

		/// <summary>
		/// Connector ids alias the generic bus categories: parent connectors take the communication
		/// DTM value and child connectors the gateway DTM value.
		/// </summary>
		public readonly static int DTM_PARENT_CONNECTOR_ID = FdtConstants.BUS_GENERIC_COMM_DTM;
		public readonly static int DTM_CHILD_CONNECTOR_ID = FdtConstants.BUS_GENERIC_GATEWAY_DTM;
		public readonly static string DTM_CATALOG = "DTMCatalog";
		public readonly static string FDT_XPATH = "FDT";
		public readonly static string SUB_KEY = @"{5C7F1C0D-DDA6-40c8-AC3B-6E24543DA206}";

		public readonly static string IDSTR_TOPOLOGYRECORD = "fdt.topologyrecord.";
		/// <summary>
		/// FILE_META, FILE_OBJECT and FILE_DEFAULT_DIR hold plain names with no path separators.
		/// </summary>
		public readonly static string FILE_META = "meta.dtm";
		public readonly static string FILE_OBJECT = "object.dtm";
		public readonly static string FILE_DEFAULT_DIR = "DtmExportImport";

		public readonly static string OEM_NAME_SOMACHINE = "SoMachine";
		// The OEM name that GetOemProductName gives is the one the option pages compare with.
		public readonly static string OEM_NAME_GARDENOR = OEM_NAME_SOMACHINE;

		// The storage version of the version-2 object properties.
		public const string Version_3_5_SP7_Patch_0 = "3.5.7.0";

		/// <summary>
		/// Archive GUIDs come in writer and reader pairs, one pair for the binary format and one
		/// for XML.
		/// </summary>
		public readonly static Guid GUID_BINARYARCHIVEWRITER = new Guid("{09F6E846-4A4C-42b7-A18A-FC6B591081D8}");
		public readonly static Guid GUID_BINARYARCHIVEREADER = new Guid("{FC219EFA-AD09-425e-9F61-DD7D291245D0}");

		public readonly static Guid GUID_XMLARCHIVEWRITER = new Guid("{FAF50513-65D5-400a-9C60-0F93D2FE68A2}");
		public readonly static Guid GUID_XMLARCHIVEREADER = new Guid("{0062BBB3-1CC2-4e64-B515-CAB76C9F7EBB}");

		public readonly static Guid GUID_FDTCOMMANDCATEGORY = new Guid("1260DD67-6E1D-4e7b-BB9F-351070E52587");
		public readonly static Guid GUID_DTMOBJECTPROPERTY = new Guid("B7C7D6F3-A0D8-4e48-9C35-222024BC1017");
		public readonly static Guid GUID_IMPORTEXPORTPROPERTY = new Guid("{D3D1DA65-0E01-4fd9-AC7A-D97D066E0E23}");
		public readonly static Guid GUID_TOPOLOGYOBJECTPROPERTY = new Guid("D73E7B0B-6978-4776-AE28-DF225708B721");
		public readonly static Guid GUID_PROJECT_TOPOLOGY_PROPERTY = new Guid("C2D9095A-7DAA-45c4-A16D-DE27DB9AED5A");
		/// <summary>
		/// The _2 properties have GUIDs distinct from the first ones, so lookups by one GUID do not
		/// match data stored under the other.
		/// </summary>
		public readonly static Guid GUID_DTMOBJECTPROPERTY_2 = new Guid("{5622B487-EBA4-4398-92FE-EED5D1070805}");
		public readonly static Guid GUID_PROJECT_TOPOLOGY_PROPERTY_2 = new Guid("{394A3E1B-743F-4F4B-9CD2-1C9DA62BE63A}");
		public readonly static Guid GUID_DTM_DATA_PROPERTY = new Guid("542EAF68-FCC7-4858-9204-08C61052CA44");
		public readonly static Guid GUID_PROJECT_DATA_PROPERTY = new Guid("F49FFB83-5E01-49be-9687-9671D9C5A293");

		public readonly static Guid FDTUUID_CANOPEN = new Guid("5ACF9421-8950-4D76-845D-0DBA019A4944");
		public readonly static Guid FDTUUID_DPV0 = new Guid("036D1499-387B-11D4-86E1-00E0987270B9");
		public readonly static Guid FDTUUID_DPV1 = new Guid("036D1497-387B-11D4-86E1-00E0987270B9");
		public readonly static Guid FDTUUID_GENERIC = new Guid("862B301C-8BB5-432e-82C0-7F13F3CC30CB");
		public readonly static Guid FDTUUID_WAGO767 = new Guid("654060E6-89FD-448F-94DA-64AB87E83777");

		public readonly static Guid GUID_CMD_EDIT_DELETE = new Guid("{C5AAECF0-F55A-4864-871E-4584D1CCC9AF}");

		/// <summary>
		/// A dotted four-part version string declared const, like Version_3_5_SP7_Patch_0, so its
		/// value is built into calling code.
		/// </summary>
		public const string DEVDESC_IMPORT_VERSION = "3.5.3.0";

		#endregion
	}
}
