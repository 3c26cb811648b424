/*
 * Declares five methods that each end in the global context: four take a long as their first
 * argument, ilk takes an __IecString with a LongWrapper, and all except the void ili return long.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces
{
	public interface Ilh
	{
		void ili(long ilj, IGlobalContext GlobalContext);
		long ilk(__Predefined.__IecString ill, LongWrapper ilm, IGlobalContext GlobalContext);
		long iln(long ilj, IGlobalContext GlobalContext);
		long ilo(long ilj, LongWrapper ilp, IGlobalContext GlobalContext);
		/// <summary>
		/// ilq pairs the long argument with a __GenericWrapper rather than the LongWrapper used by
		/// ilo.
		/// </summary>
		long ilq(long ilj, __Predefined.__GenericWrapper ilr, IGlobalContext GlobalContext);
	}

}
