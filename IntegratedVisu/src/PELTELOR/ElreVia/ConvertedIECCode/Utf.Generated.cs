/*
 * Defines short constants ha, gz and Utg in Utf as 0, 1, 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Utf
	{
		public const short ha = 0;
		public const short gz = 1;
		public const short Utg = 2;
	}
}
