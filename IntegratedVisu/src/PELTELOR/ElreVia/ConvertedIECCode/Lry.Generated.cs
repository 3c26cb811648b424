/*
 * Defines two short constants in Lry, Lrz as 0 and Lsa as 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Lry
	{
		public const short Lrz = 0;
		public const short Lsa = 1;
	}
}
