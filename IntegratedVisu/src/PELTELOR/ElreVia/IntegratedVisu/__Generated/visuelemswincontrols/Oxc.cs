/*
 * Defines two short constants, zero and one, in an otherwise empty class.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
	public class Oxc
	{
		public const short Oxd = 0;
		public const short lby = 1;
		public Oxc()
		{
		}
	}
}
