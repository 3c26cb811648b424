/*
 * Exposes two short constants, zero and one, on a class that holds no instance state.
 */
using System.Windows.Forms;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
	public class WinControlConstants {
		public const short FirstValue = 0;

		public const short SecondValue = 1;

		public WinControlConstants() { }

	}
}
