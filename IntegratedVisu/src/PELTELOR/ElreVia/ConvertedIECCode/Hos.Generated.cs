/*
 * Defines short constants aec as 0 and abv as 1 in Hos.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Hos
	{
		public const short aec = 0;
		public const short abv = 1;
	}
}
