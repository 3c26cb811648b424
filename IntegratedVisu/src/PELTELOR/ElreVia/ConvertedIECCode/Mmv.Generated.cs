/*
 * Defines two short constants in Mmv, cmq as 0 and Mmw as 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Mmv
	{
		public const short cmq = 0;
		public const short Mmw = 1;
	}
}
