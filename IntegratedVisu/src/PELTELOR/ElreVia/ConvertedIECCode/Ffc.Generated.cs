/*
 * Defines short constants bhi, bhj and Ffd in Ffc as 0, 1 and 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Ffc
	{
		public const short bhi = 0;
		public const short bhj = 1;
		public const short Ffd = 2;
	}
}
