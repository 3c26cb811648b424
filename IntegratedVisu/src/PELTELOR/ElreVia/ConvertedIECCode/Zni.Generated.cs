/*
 * Defines five short constants in Zni, Znj to ht, as 0 to 4.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Zni
	{
		public const short Znj = 0;
		public const short bhi = 1;
		public const short bhj = 2;
		public const short hr = 3;
		public const short ht = 4;
	}
}
