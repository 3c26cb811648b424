namespace Lorvolin.GMProgrammer.GMCommon
{
	/// <summary>How the primary project is built (GMObjectsHelper.DeviceType).</summary>
	public enum SpecifiedDeviceType
	{
		/// <summary>The product's PLC at the top, or no PLC at all.</summary>
		None,
		/// <summary>The product's PLC below another device.</summary>
		DevicePlusPLC,
		/// <summary>An NC controller (its default task tunes the axes).</summary>
		NCDevice
	}
}
