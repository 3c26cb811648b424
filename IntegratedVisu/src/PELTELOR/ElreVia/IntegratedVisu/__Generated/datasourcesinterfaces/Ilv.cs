/*
 * Declares four members: Clear, ilw taking an __IecString, ilx mapping a long to an Ily, and a
 * parameterless cvs returning long.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces
{
	public interface Ilv
	{
		long Clear(IGlobalContext GlobalContext);
		long ilw(__Predefined.__IecString ilt, IGlobalContext GlobalContext);
		Ily ilx(long iml, IGlobalContext GlobalContext);
		long cvs(IGlobalContext GlobalContext);
	}

}
