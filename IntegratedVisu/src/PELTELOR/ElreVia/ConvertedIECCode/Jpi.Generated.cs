/*
 * Defines short constants Jpj, Jpk and Jpl in Jpi as 0, 1, 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Jpi
	{
		public const short Jpj = 0;
		public const short Jpk = 1;
		public const short Jpl = 2;
	}
}
