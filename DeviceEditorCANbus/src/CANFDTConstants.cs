/*
 * Holds the FDT GUID constant in an abstract class with a protected constructor, usable only
 * statically or as a base.
 */
using System;

namespace PELTELOR.ElreVia.DeviceEditorCANbus
{
	#region class CANFDTConstants

	public abstract class CANFDTConstants
	{
		#region const

		//FDT
		public static readonly Guid FTD_GUID = new Guid("{3D8C8972-DE43-4457-9EBD-4BA59F2AC6B0}");

		#endregion

		#region ctor

		protected CANFDTConstants()
		{
		}

		#endregion
	}

	#endregion
}
