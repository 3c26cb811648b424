/*
 * Defines bdj, bdk and bdl as 0, 1, 2, matching Swr.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Zmx
	{
		public const short bdj = 0;
		public const short bdk = 1;
		public const short bdl = 2;
	}
}
