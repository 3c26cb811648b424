/*
 * Holds two short constants and nothing else; because they are const, their values are compiled
 * into each use, so code that uses them must be rebuilt after a change.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols
{
	/// <summary>
	/// Names the two short values 0 and 1.
	/// </summary>
	public class StateConstants
	{
		public const short Zero = 0;
		public const short One = 1;
	}
}
