/*
 * Defines long constants gt, Gip and Giq in Gio as 0, 1 and 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Gio
	{
		public const long gt = 0;
		public const long Gip = 1;
		public const long Giq = 2;
	}
}
