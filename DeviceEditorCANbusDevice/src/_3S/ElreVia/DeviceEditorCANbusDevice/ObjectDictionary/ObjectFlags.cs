using System;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
	/// <summary>
	/// Values combine bitwise, e.g. both set gives 0x03; zero means neither.
	/// </summary>
	[FlagsAttribute]
	public enum ObjectFlags : int
	{
		/// <summary>
		/// Flag indicates, that this object can't
		/// receive writing SDO access
		/// </summary>
		REFUSE_WRITE = 0x01,
		
		/// <summary>
		/// Flag indicates, that this object shouldn't
		/// be read with an SDO transfer.
		/// </summary>
		REFUSE_READ = 0x02
	}
}
