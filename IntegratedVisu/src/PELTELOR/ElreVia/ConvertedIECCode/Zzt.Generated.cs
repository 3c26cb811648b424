/*
 * Defines short constants lby, Zzu and Rcn in Zzt as 0, 1, 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Zzt
	{
		public const short lby = 0;
		public const short Zzu = 1;
		public const short Rcn = 2;
	}
}
