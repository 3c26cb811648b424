namespace PELTELOR.ElreVia.DeviceEditorCIP
{
	using System;
	using System.ComponentModel;

	#region enums

    /// <summary>
    /// Defines the type of a CIP device.
    /// </summary>
	public enum CIPDeviceType
	{
		/// <summary>
		/// Unknown type.
		/// </summary>
		NONE,
		/// <summary>
		/// Ethernet/IP scanner type device.
		/// </summary>
		ETHERNETIPSCANNER,
		/// <summary>
		/// Ethernet/IP target type device.
		/// </summary>
		ETHERNETIPTARGET,
		/// <summary>
		/// Ethernet/IP module type device.
		/// </summary>
		ETHERNETIPMODULE,
		/// <summary>
		/// Ethernet/IP adapter type device.
		/// </summary>
		ETHERNETIPADAPTER,
		/// <summary>
		/// DeviceNet scanner type device.
		/// </summary>
		DEVICENETSCANNER,
		/// <summary>
		/// DeviceNet target type device.
		/// </summary>
		DEVICENETTARGET
	}

	/// <summary>
	/// Defines what editor panel is to show.
	/// </summary>
	public enum CIPEditorType
	{
		ETHERNETIP,
		DEVICENET
	}

	/// <summary>
	/// Do not change this order because it is used in the scanner
	/// </summary>
	public enum ConnectionType
	{
		/// <summary>
		/// Members take the implicit values 0, 1 and 2, so adding a member anywhere but the end
		/// changes stored numbers.
		/// </summary>
		NULL,
		MULTICAST,
		POINT2POINT,
		UNDEFINED
	}

	public enum ConnectionPriority
	{
		/// <summary>
		/// Values follow declaration order, 0 to 3.
		/// </summary>
		LOW_PRIORITY,
		HIGH_PRIORITY,
		SCHEDULED,
		URGENT
	}

	public enum ConnectionDirection
	{
		CLIENT = 0,
		SERVER = 1
	}

    /// <summary>
    /// Defines the transmission type for a connection.
    /// </summary>
	public enum TransmissionType
	{
        /// <summary>
        /// Fixed connection type.
        /// </summary>
		FIXED,
        /// <summary>
        /// Variable connection type.
        /// </summary>
		VARIABLE
	}

    /// <summary>
    /// Defines the application type for a connection.
    /// </summary>
    public enum ApplicationType
	{
		/// <summary>
		/// Values follow declaration order, 0 to 3. Reordering changes any number stored for a
		/// connection.
		/// </summary>
		EXCLUSIVEOWNER,
		LISTENONLY,
		INPUTONLY,
		REDUNDANTOWNER
	}

    /// <summary>
    /// Defines the transmission trigger type for a connection.
    /// </summary>
	public enum TransmissionTriggerType
	{
        /// <summary>
        /// Cyclic transmission trigger type.
        /// </summary>
		CYCLIC,
        /// <summary>
        /// Change of state transmission trigger type.
        /// </summary>
		CHANGEOFSTATE,
        /// <summary>
        /// Application transmission trigger type.
        /// </summary>
		APPLICATION
	}

    /// <summary>
    /// Defines the format for a connection.
    /// </summary>
    public enum RealTimeFormatType
    {
        /// <summary>
        /// Run idle 32 bit format.
        /// </summary>
        RUN_IDLE_32BIT,
        /// <summary>
        /// Idle with zero length packet format.
        /// </summary>
        IDLE_WITH_ZERO_LENGTH_PACKET,
        /// <summary>
        /// Pure data format.
        /// </summary>
        PURE_DATA,
        /// <summary>
        /// Heartbeat format.
        /// </summary>
        HEARTBEAT,
        /// <summary>
        /// Safety format.
        /// </summary>
        SAFETY
    }

    /// <summary>
    /// Defines the types of export method for parameters and assemblies.
    /// </summary>
	public enum ParameterType
	{
		/// <summary>
		/// The Description strings are dotted keys, not display sentences.
		/// </summary>
		[Description("Param.Type.Param")]
		Param,
		[Description("Param.Type.Param.Class3")]
		ProxyParam,
		[Description("Param.Type.Param.Class2")]
		ProxiedParam
	}

	public enum AssemblyType
	{
		[Description("Assembly.Type.Assembly")]
		Assem,
		[Description("Assembly.Type.Assembly.Class3")]
		ProxyAssem,
		[Description("Assembly.Type.Assembly.Class2")]
		ProxiedAssem
	}

	public enum ParamNColumnIndex
	{
		/// <summary>
		/// Declaration order gives the column index: Name 0, DataType 1, BitSize 2, Description 3.
		/// </summary>
		Name,
		DataType,
		BitSize,
		Description
	}

	/// <summary>
	/// Defines CIP data type
	/// </summary>
	public enum CIPDataType
	{
		/// <summary>
		/// Values are the CIP elementary data type codes, so casting a type code gives the member
		/// directly. For example, 0xC4 is DINT. A code with no member, such as 0xCC, casts to an
		/// unnamed value.
		/// </summary>
		NONE = 0x00,
		BOOL = 0xC1,
		SINT = 0xC2,
		INT = 0xC3,
		DINT = 0xC4,
		LINT = 0xC5,
		USINT = 0xC6,
		UINT = 0xC7,
		UDINT = 0xC8,
		ULINT = 0xC9,
		REAL = 0xCA,
		LREAL = 0xCB,
		STRING = 0xD0,
		BYTE = 0xD1,
		WORD = 0xD2,
		DWORD = 0xD3,
		LWORD = 0xD4,
		WSTRING = 0xD5,
		SSTRING = 0xDA
	}

	/// <summary>
	/// One flag per transport class 0 to 6. As a struct it is copied on assignment, so changing a
	/// copy leaves the original unchanged.
	/// </summary>
	public struct TransportClasses
	{
		#region public Field

		public bool CLASS_0;

		public bool CLASS_1;

		public bool CLASS_2;

		public bool CLASS_3;

		public bool CLASS_4;

		public bool CLASS_5;

		public bool CLASS_6;

		#endregion Field
	}

	#endregion enums
}
