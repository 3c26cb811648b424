/*
 * Defines two short constants in Oyd, Oye as 0 and Oyf as 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Oyd
	{
		public const short Oye = 0;
		public const short Oyf = 1;
	}
}
