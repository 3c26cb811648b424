/*
 * Defines two short constants in Utm, Utn as 1 and Uto as 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Utm
	{
		public const short Utn = 1;
		public const short Uto = 2;
	}
}
