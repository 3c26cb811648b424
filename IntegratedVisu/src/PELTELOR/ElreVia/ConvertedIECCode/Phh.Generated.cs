/*
 * Defines Jdb as 0 and Jdd as 1 in Phh, whereas Jda gives Jdd 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Phh
	{
		public const short Jdb = 0;
		public const short Jdd = 1;
	}
}
