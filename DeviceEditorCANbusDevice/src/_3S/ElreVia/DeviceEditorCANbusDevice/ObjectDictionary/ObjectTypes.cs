namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
	/// <summary>
	/// Enumeration of the possible PDO object types
	/// </summary>
	public enum ObjectTypes : int
	{
		/// <summary>
		/// Codes are sparse, with 1, 3 and 4 unused, so never iterate over them as a range.
		/// </summary>
		NULL = 0,		// 0x0000
		DOMAIN = 2,		// 0x0002
		DEFTYPE = 5,	// 0x0005	// no OD entry
		DEFSTRUCT = 6,	// 0x0006	// no OD entry
		VAR = 7,		// 0x0007
		ARRAY = 8,		// 0x0008
		RECORD = 9		// 0x0009
	}
}
