/*
 * Defines short constants Xse, jxa and Yly in Ylx as 0, 1, 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Ylx
	{
		public const short Xse = 0;
		public const short jxa = 1;
		public const short Yly = 2;
	}
}
