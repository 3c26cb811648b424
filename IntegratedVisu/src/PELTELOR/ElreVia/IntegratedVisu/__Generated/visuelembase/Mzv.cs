/*
 * Extends Gsn with GetUsedLINTTextids, which returns an array of long for a given __IecString;
 * long is also the type of the text id constants in Efl.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public interface Mzv : Gsn
	{
		long[] GetUsedLINTTextids(__Predefined.__IecString gso, IGlobalContext GlobalContext);
	}
}
