/*
 * Holds one IsOpen flag; neither the constructor nor __Init assigns it, so a new instance starts
 * with IsOpen false, the bool default.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.VisuGenerated;

	public class DialogState
	{
		public bool IsOpen;

		public DialogState(IGlobalContext GlobalContext) {
		}
		public void __Init(IGlobalContext GlobalContext) {
			__GlobalContext @__cGlobalContext = (__GlobalContext) GlobalContext;
		}
	}
}
