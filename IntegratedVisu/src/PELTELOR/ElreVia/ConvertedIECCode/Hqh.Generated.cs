/*
 * Defines long constants in Hqh: gt as 0 and Hqi, Hqj, Hqk as single bits 1, 2, 4.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Hqh
	{
		public const long gt = 0;
		public const long Hqi = 1;
		public const long Hqj = 2;
		public const long Hqk = 4;
	}
}
