/*
 * Defines two short constants in Mup, Muq as 0 and Mur as 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Mup
	{
		public const short Muq = 0;
		public const short Mur = 1;
	}
}
