namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter;

using System.Security;
using System.Security.Permissions;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

/// <summary>
/// Defines two short constants, Off 0 and On 1, as compile-time values that need no instance of the
/// class.
/// </summary>
public class MeterModes
{
	public const short Off = ((short) (0));
	
	public const short On = ((short) (1));
	
	
	public MeterModes()
	{
	}
}
