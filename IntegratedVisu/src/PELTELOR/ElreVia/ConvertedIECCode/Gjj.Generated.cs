/*
 * Defines short constants Gjk as 0 and Copy as 1 in Gjj.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Gjj
	{
		public const short Gjk = 0;
		public const short Copy = 1;
	}
}
