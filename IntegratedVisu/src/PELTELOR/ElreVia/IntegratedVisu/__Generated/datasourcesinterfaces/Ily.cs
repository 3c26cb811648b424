/*
 * Declares four parameterless methods that take only the global context: imd and img return short,
 * while imf and imk return long.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces
{
	public interface Ily
	{
		short imd(IGlobalContext GlobalContext);
		long imf(IGlobalContext GlobalContext);
		short img(IGlobalContext GlobalContext);
		long imk(IGlobalContext GlobalContext);
	}

}
