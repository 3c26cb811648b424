/*
 * Defines two short constants in Tub, Tuc as 0 and Tud as 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Tub
	{
		public const short Tuc = 0;
		public const short Tud = 1;
	}
}
