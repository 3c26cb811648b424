/*
 * Defines four short constants in Xmw, Xmx to Xna, as 0 to 3.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Xmw
	{
		public const short Xmx = 0;
		public const short Xmy = 1;
		public const short Xmz = 2;
		public const short Xna = 3;
	}
}
