/*
 * Defines short constants gt, Ovd, Ove and Ovf in Ovc as 0 to 3.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Ovc
	{
		public const short gt = 0;
		public const short Ovd = 1;
		public const short Ove = 2;
		public const short Ovf = 3;
	}
}
