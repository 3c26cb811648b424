/*
 * Combines Mzv and Gsn and adds mzw, which takes an __IecString and returns a Mug, the interface
 * for elements with modes.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public interface Mzu : Mzv, Gsn
	{
		Mug mzw(__Predefined.__IecString gso, IGlobalContext GlobalContext);
	}
}
