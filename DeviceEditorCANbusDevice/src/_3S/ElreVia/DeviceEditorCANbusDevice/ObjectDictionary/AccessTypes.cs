namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
	/// <summary>
	/// Enumeration of the possible object access types
	/// </summary>
	public enum AccessTypes : int
	{
		/// <summary>
		/// ACCESS_RO is 0, so an unset AccessTypes field defaults to read-only.
		/// </summary>
		ACCESS_RO = 0,
		ACCESS_WO = 1,
		ACCESS_RW = 2,
		ACCESS_RWR = 3,
		ACCESS_RWW = 4,
		ACCESS_CONST = 5
	}
}

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice
{
	/// <summary>
	/// Access types for SDO access
	/// </summary>
	public enum SDOAccessType : int
	{
		Readable = 0,
		Writeable = 1
	}
}
