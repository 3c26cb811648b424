/*
 * Defines four short constants in Xfw, Xfx to Xga, as 0 to 3.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Xfw
	{
		public const short Xfx = 0;
		public const short Xfy = 1;
		public const short Xfz = 2;
		public const short Xga = 3;
	}
}
