/*
 * Defines short constants Jub, aqs and Juc in Jua as 0, 1, 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Jua
	{
		public const short Jub = 0;
		public const short aqs = 1;
		public const short Juc = 2;
	}
}
