/*
 * Defines axb as 0 and axc as 1, the same as Lrk.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Pog
	{
		public const short axb = 0;
		public const short axc = 1;
	}
}
