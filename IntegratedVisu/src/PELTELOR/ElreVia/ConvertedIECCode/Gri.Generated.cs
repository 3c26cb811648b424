/*
 * Defines short constants bhh, aha and Grj in Gri as 0, 1 and 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Gri
	{
		public const short bhh = 0;
		public const short aha = 1;
		public const short Grj = 2;
	}
}
