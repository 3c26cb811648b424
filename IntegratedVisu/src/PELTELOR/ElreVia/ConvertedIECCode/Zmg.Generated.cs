/*
 * Defines short constants Zmh, Zmi and Zmj in Zmg as 0, 1, 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Zmg
	{
		public const short Zmh = 0;
		public const short Zmi = 1;
		public const short Zmj = 2;
	}
}
