/*
 * Defines Xse as 0 and Xsf as 1, matching Ypj's two members.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Xsd
	{
		public const short Xse = 0;
		public const short Xsf = 1;
	}
}
