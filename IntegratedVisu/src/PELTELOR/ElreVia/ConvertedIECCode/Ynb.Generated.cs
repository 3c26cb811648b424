/*
 * Defines short constants Ync, Ynd and Yne in Ynb as 0, 1, 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Ynb
	{
		public const short Ync = 0;
		public const short Ynd = 1;
		public const short Yne = 2;
	}
}
