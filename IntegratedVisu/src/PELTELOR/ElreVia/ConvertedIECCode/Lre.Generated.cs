/*
 * Defines four short constants in Lre, Lrf to Lri, as 0 to 3.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Lre
	{
		public const short Lrf = 0;
		public const short Lrg = 1;
		public const short Lrh = 2;
		public const short Lri = 3;
	}
}
