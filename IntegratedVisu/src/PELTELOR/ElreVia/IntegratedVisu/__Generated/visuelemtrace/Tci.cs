/*
 * Defines two short constants, Tcj equal to 0 and Tck equal to 1.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	public  class Tci
	{
		public const short Tcj = 0;
		public const short Tck = 1;
	}
}
