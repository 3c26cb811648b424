/*
 * Defines five short constants in Qpu, Qpv to Qpz, as 0 to 4.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Qpu
	{
		public const short Qpv = 0;
		public const short Qpw = 1;
		public const short Qpx = 2;
		public const short Qpy = 3;
		public const short Qpz = 4;
	}
}
