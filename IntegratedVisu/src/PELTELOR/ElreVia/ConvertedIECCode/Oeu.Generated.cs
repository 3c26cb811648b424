/*
 * Defines two short constants in Oeu, Oev as 0 and Ilv as 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Oeu
	{
		public const short Oev = 0;
		public const short Ilv = 1;
	}
}
