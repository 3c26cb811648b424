/*
 * Defines short constants Jqa, Jqb and Jqc in Jpz as 0, 1, 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Jpz
	{
		public const short Jqa = 0;
		public const short Jqb = 1;
		public const short Jqc = 2;
	}
}
