/*
 * Defines int constants in Qhv: gt as 0 and the single bits 1, 2, 4.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Qhv
	{
		public const int gt = 0;
		public const int Qhw = 1;
		public const int Qhx = 2;
		public const int Qhy = 4;
	}
}
