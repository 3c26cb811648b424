/*
 * Defines short constants axb as 0 and axc as 1, matching Pog's members.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Lrk
	{
		public const short axb = 0;
		public const short axc = 1;
	}
}
