/*
 * Defines ten short constants in Stg, Sth through Stp and then bxc, numbered consecutively from 0
 * to 9.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Stg
	{
		public const short Sth = 0;
		public const short Sti = 1;
		public const short Stj = 2;
		public const short Stk = 3;
		public const short Stl = 4;
		public const short Stm = 5;
		public const short Stn = 6;
		public const short Sto = 7;
		public const short Stp = 8;
		public const short bxc = 9;
	}
}
