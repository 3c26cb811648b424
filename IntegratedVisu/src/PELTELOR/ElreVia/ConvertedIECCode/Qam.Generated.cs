/*
 * Defines short constants bhh, Qan, Qao and Qap in Qam as 0 to 3.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Qam
	{
		public const short bhh = 0;
		public const short Qan = 1;
		public const short Qao = 2;
		public const short Qap = 3;
	}
}
