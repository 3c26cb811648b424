/*
 * Defines long constants in Ubm: Ubn is 0, then the single bits 1, 2, 4, 16, 32 and 64, with no
 * member at 8.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Ubm
	{
		public const long Ubn = 0;
		public const long Ubo = 1;
		public const long Ubp = 2;
		public const long Ubq = 4;
		public const long Ubr = 16;
		public const long Ubs = 32;
		public const long Ubt = 64;
	}
}
