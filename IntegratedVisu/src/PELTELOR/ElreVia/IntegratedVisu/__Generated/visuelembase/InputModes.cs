/*
 * Named input mode values: Disabled is 0 and Enabled is 1, for comparing short mode flags.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
	public class InputModes {
		public const short Disabled = 0;
		public const short Enabled = 1;
	}
}
