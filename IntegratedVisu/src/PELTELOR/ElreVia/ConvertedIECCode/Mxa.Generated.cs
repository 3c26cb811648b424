/*
 * Defines two short constants in Mxa, im as 0 and Mxb as 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Mxa
	{
		public const short im = 0;
		public const short Mxb = 1;
	}
}
