/*
 * Defines awz as 0 and axa as 1, the same as Lrj.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Pof
	{
		public const short awz = 0;
		public const short axa = 1;
	}
}
