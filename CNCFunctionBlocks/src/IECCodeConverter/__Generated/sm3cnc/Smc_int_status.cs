/*
 * Named short codes 0 to 10 for interpolation states: unknown, init, accelerate, constant,
 * decelerate, finished, wait, and rising or falling acceleration and deceleration phases.
 */
namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc
{
	using PELTELOR.ElreVia.ConvertedIECCode;

	public class Smc_int_status
	{
		public const short IPO_UNKNOWN = 0;
		public const short IPO_INIT = 1;
		public const short IPO_ACCEL = 2;
		public const short IPO_CONSTANT = 3;
		public const short IPO_DECEL = 4;
		public const short IPO_FINISHED = 5;
		public const short IPO_WAIT = 6;
		public const short IPO_INCREASING_ACCEL = 7;
		public const short IPO_DECREASING_ACCEL = 8;
		public const short IPO_INCREASING_DECEL = 9;
		public const short IPO_DECREASING_DECEL = 10;
	}
}
