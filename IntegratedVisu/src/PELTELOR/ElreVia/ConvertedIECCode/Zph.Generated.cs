/*
 * Defines short constants hv, hu and hw in Zph as 0, 1, 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Zph
	{
		public const short hv = 0;
		public const short hu = 1;
		public const short hw = 2;
	}
}
