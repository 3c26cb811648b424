/*
 * Defines two short constants in Oxc, Oxd as 0 and lby as 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Oxc
	{
		public const short Oxd = 0;
		public const short lby = 1;
	}
}
