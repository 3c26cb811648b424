/*
 * Defines short constants Scx, Scy and Scz in Scw as 0, 1, 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Scw
	{
		public const short Scx = 0;
		public const short Scy = 1;
		public const short Scz = 2;
	}
}
