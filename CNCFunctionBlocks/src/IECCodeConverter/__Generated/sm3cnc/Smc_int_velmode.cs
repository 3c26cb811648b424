/*
 * Named short codes 0 to 4 selecting trapezoid, sigmoid, limited sigmoid, quadratic or smoothed
 * quadratic velocity profiles.
 */
namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc
{
	using PELTELOR.ElreVia.ConvertedIECCode;

	public class Smc_int_velmode
	{
		public const short TRAPEZOID = 0;
		public const short SIGMOID = 1;
		public const short SIGMOID_LIMIT = 2;
		public const short QUADRATIC = 3;
		public const short QUADRATIC_SMOOTH = 4;
	}
}
