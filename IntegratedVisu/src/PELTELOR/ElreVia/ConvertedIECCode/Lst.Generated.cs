/*
 * Defines short constants Lsu, Lsv and Lsw in Lst as 0, 1, 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Lst
	{
		public const short Lsu = 0;
		public const short Lsv = 1;
		public const short Lsw = 2;
	}
}
