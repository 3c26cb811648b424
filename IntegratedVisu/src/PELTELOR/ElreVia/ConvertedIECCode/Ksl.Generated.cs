/*
 * Defines short constants blo, Ksm and Ksn in Ksl as 0, 1, 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Ksl
	{
		public const short blo = 0;
		public const short Ksm = 1;
		public const short Ksn = 2;
	}
}
