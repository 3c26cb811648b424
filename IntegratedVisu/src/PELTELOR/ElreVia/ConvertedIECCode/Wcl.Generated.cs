/*
 * Defines Ohd to Ohg as 0 to 3, matching Ohc member for member.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Wcl
	{
		public const short Ohd = 0;
		public const short Ohe = 1;
		public const short Ohf = 2;
		public const short Ohg = 3;
	}
}
