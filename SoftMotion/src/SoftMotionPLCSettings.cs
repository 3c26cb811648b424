using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.SoftMotion
{
	/// <summary>
	/// Reads the motion setting from the device: its description offers motion with a device
	/// parameter named "SoftMotion", whose value (TRUE or 1) switches it on.
	/// </summary>
	[TypeGuid("{5B0E7A3C-9D21-4F6B-8E44-1C7A2D9F3B60}")]
	[SystemInterface("PELTELOR.ElreVia.SoftMotion.ISoftMotionPLCSettings")]
	public class SoftMotionPLCSettings : ISoftMotionPLCSettings
	{
		public const string ParameterName = "SoftMotion";

		public bool IsSoftMotionDisabled(IDeviceObject5 devObj)
		{
			if (devObj == null)
				return true;
			foreach (IParameter parameter in devObj.DeviceParameterSet)
			{
				if (parameter.Identifier == ParameterName)
				{
					string stValue = (parameter.Value ?? string.Empty).Trim();
					return !(stValue.Equals("TRUE", StringComparison.OrdinalIgnoreCase) || stValue == "1");
				}
			}
			return true;
		}
	}
}
