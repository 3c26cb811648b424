/*
 * Defines two short mode constants: Inactive is 0 and Active is 1.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
	public class WinControlModes {
		public const short Inactive = 0;
		public const short Active = 1;

		public WinControlModes() {}
	}
}
