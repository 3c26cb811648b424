using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.SoftMotion
{
	/// <summary>
	/// The soft-motion settings of a controller.
	/// </summary>
	public interface ISoftMotionPLCSettings
	{
		/// <summary>Whether motion is switched off (or not offered) for the device.</summary>
		bool IsSoftMotionDisabled(IDeviceObject5 devObj);
	}
}
