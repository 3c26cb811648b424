/*
 * Holds the string names used for configuration structures. Each type name carries the
 * "localTypes:" prefix given by TYPES_NAMESPACE, followed by the structure's member names. As
 * const values they are copied into callers at compile time, so a change needs those callers
 * rebuilt.
 */
using System;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice
{
	public abstract class CANConfigTypes
	{
		// Typen für Configvariablen
		public const string TYPES_NAMESPACE = "localTypes";

		// Offline Object Parameter
		public const string OD_OFFLINE_OBJECT_PARAM_TYPE			= "localTypes:Struct_ODObjectInfo";
		/// <summary>
		/// The object and subobject structures share the member names Index, ObjectType,
		/// ObjectOwner and ObjectFlags. Code that looks up members by these names works for both.
		/// </summary>
		public const string OD_OFFLINE_OBJECT_PARAM_INDEX			= "Index";
		public const string OD_OFFLINE_OBJECT_PARAM_OBJECTTYPE		= "ObjectType";
		public const string OD_OFFLINE_OBJECT_PARAM_OBJECTOWNER		= "ObjectOwner";
		public const string OD_OFFLINE_OBJECT_PARAM_OBJECTFLAGS		= "ObjectFlags";

		// Offline Subobject Parameter
		public const string OD_OFFLINE_SUBOBJECT_PARAM_TYPE			= "localTypes:Struct_ODSubObjectInfo";
		public const string OD_OFFLINE_SUBOBJECT_PARAM_INDEX		= "Index";
		public const string OD_OFFLINE_SUBOBJECT_PARAM_SUBINDEX		= "SubIndex";
		public const string OD_OFFLINE_SUBOBJECT_PARAM_PDOMAPPING	= "PDOMapping";
		public const string OD_OFFLINE_SUBOBJECT_PARAM_OBJECTTYPE	= "ObjectType";
		public const string OD_OFFLINE_SUBOBJECT_PARAM_DEFAULTVALUE = "DefaultValue";
		public const string OD_OFFLINE_SUBOBJECT_PARAM_MINVALUE		= "MinValue";
		public const string OD_OFFLINE_SUBOBJECT_PARAM_MAXVALUE		= "MaxValue";
		public const string OD_OFFLINE_SUBOBJECT_PARAM_IECVAR		= "IECVariable";
		public const string OD_OFFLINE_SUBOBJECT_PARAM_ACCESSTYPE	= "AccessType";
		public const string OD_OFFLINE_SUBOBJECT_PARAM_OBJECTOWNER	= "ObjectOwner";
		public const string OD_OFFLINE_SUBOBJECT_PARAM_OBJECTFLAGS	= "ObjectFlags";

		// I/O Import Ranges 
		public const string IORANGE_TYPE					= "localTypes:Struct_IoRange";
		/// <summary>
		/// The I/O range structure has the same members as the parameter range structure below,
		/// plus ForceNewPDO.
		/// </summary>
		public const string STRUCT_IORANGE_RANGENAME		= "RangeName"; 
		public const string STRUCT_IORANGE_DATATYPE			= "DataType";
		public const string STRUCT_IORANGE_ODINDEX			= "ODIndex";
		public const string STRUCT_IORANGE_COUNT			= "Count";
		public const string STRUCT_IORANGE_FORCENEWPDO		= "ForceNewPDO";

		// Configurator Optionen
		public const string STRUCT_CONFIGURATOROPTIONS_TYPE		= "localTypes:Struct_ConfiguratorOptions";

		// Parameter Import Ranges 
		public const string PARAMRANGE_TYPE					= "localTypes:Struct_ParameterRange";
		public const string STRUCT_PARAMETERRANGE_RANGENAME		= "RangeName"; 
		public const string STRUCT_PARAMETERRANGE_DATATYPE		= "DataType";
		public const string STRUCT_PARAMETERRANGE_ODINDEX		= "ODIndex";
		public const string STRUCT_PARAMETERRANGE_COUNT			= "Count";
    }
}
