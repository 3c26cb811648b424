/*
 * Defines two short constants in Rcm, lby as 0 and Rcn as 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Rcm
	{
		public const short lby = 0;
		public const short Rcn = 1;
	}
}
