/*
 * Defines short constants Tjw, Tjx and Tjy in Tjv as 0, 1, 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Tjv
	{
		public const short Tjw = 0;
		public const short Tjx = 1;
		public const short Tjy = 2;
	}
}
