namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter;

using System.Security;
using System.Security.Permissions;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

/// <summary>
/// Defines three ordered short constants, Low 0, Medium 1 and High 2, which are read through the
/// type without any instance.
/// </summary>
public class MeterLevels
{
	public const short Low = ((short) (0));
	
	public const short Medium = ((short) (1));
	
	public const short High = ((short) (2));
	
	
	public MeterLevels()
	{
	}
}
