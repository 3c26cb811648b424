/*
 * Defines short constants in Wqw as 1, 2, 3, 6 and 7, with no member at 0, 4 or 5.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Wqw
	{
		public const short Wqx = 1;
		public const short Wqy = 2;
		public const short Wqz = 3;
		public const short Wra = 6;
		public const short Wrb = 7;
	}
}
