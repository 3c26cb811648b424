/*
 * Defines two short constants in Zog, Zoh as 0 and Zoi as 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Zog
	{
		public const short Zoh = 0;
		public const short Zoi = 1;
	}
}
