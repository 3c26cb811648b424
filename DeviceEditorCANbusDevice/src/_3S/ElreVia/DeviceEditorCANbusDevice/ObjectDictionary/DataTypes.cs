namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
	/// <summary>
	/// Enumeration of the available CANopen data types.
	/// The values are taken from the CiA DS301, V4.01.
	/// </summary>
	public enum DataTypes : int
	{
		BOOLEAN = 1,		// 0x0001
		INTEGER8 = 2,		// 0x0002
		INTEGER16 = 3,		// 0x0003
		INTEGER32 = 4,		// 0x0004
		UNSIGNED8 = 5,		// 0x0005
		UNSIGNED16 = 6,		// 0x0006
		UNSIGNED32 = 7,		// 0x0007
		REAL32 = 8,			// 0x0008
		VISIBLE_STRING = 9,	// 0x0009
		OCTET_STRING = 10,	// 0x000A
		UNICODE_STRING = 11,// 0x000B
		TIME_OF_DAY = 12,   // 0x000C
		TIME_DIFFERENCE = 13,// 0x000D
		// 14: reserved
		DOMAIN = 15,		// 0x000F
		/// <summary>
		/// Code 14 is skipped as reserved, so codes are not contiguous. Never derive a type by
		/// counting members.
		/// </summary>
		INTEGER24 = 16,		// 0x0010
		REAL64 = 17,		// 0x0011
		INTEGER40 = 18,     // 0x0012
		INTEGER48 = 19,     // 0x0013
		INTEGER56 = 20,     // 0x0014
		INTEGER64 = 21,     // 0x0015
		UNSIGNED24 = 22,    // 0x0016
        /// <summary>
        /// Code 23 is absent between UNSIGNED24 and UNSIGNED40.
        /// </summary>
        UNSIGNED40 = 24,    // 0x0018
        UNSIGNED48 = 25,    // 0x0019
        UNSIGNED56 = 26,    // 0x001A
        UNSIGNED64 = 27,    // 0x001B
    }
}
