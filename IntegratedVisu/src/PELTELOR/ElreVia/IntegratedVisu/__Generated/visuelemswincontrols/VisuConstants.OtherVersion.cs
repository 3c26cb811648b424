/*
 * Holds two compile-time short constants, with the values 0 and 1.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
	public class VisuConstants
	{
		public const short FirstValue = 0;
		public const short SecondValue = 1;
	}
}
