/*
 * Defines short constants in Gxc: gm is 0, gn to alm are single bits 1 to 16, and gr and gs are
 * combinations of those bits.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Gxc
	{
		public const short gm = 0;
		public const short gn = 1;
		public const short go = 2;
		public const short gp = 4;
		public const short gq = 8;
		public const short alm = 16;
		/// <summary>
		/// gr = 27 is gn | go | gq | alm (1 + 2 + 8 + 16), leaving out gp; gs = 31 is the OR of all
		/// five single bits.
		/// </summary>
		public const short gr = 27;
		public const short gs = 31;
	}
}
