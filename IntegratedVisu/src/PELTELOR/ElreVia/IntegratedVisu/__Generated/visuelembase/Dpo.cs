/*
 * Declares twelve members, each ending in the global context. azu consumes a VisuPoint, while sy
 * and cox each map one VisuPoint to another. Six methods map a short to a short, dpp maps
 * ChildSlots to ChildSlots, dpr consumes ChildSlots, and su returns a bool for an ArrayElement.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public interface Dpo
	{
		void azu(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint sz, IGlobalContext GlobalContext);
		ChildSlots dpp(ChildSlots dpq, IGlobalContext GlobalContext);
		short cgd(short cge, IGlobalContext GlobalContext);
		bool su(ArrayElement qs, IGlobalContext GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint sy(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint sz, IGlobalContext GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint cox(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint sz, IGlobalContext GlobalContext);
		/// <summary>
		/// auv and bzj both take a parameter named uc, while cgf and auu both take one named ud.
		/// </summary>
		short auv(short uc, IGlobalContext GlobalContext);
		short cgf(short ud, IGlobalContext GlobalContext);
		void dpr(ChildSlots rd, IGlobalContext GlobalContext);
		short auo(short aup, IGlobalContext GlobalContext);
		short bzj(short uc, IGlobalContext GlobalContext);
		short auu(short ud, IGlobalContext GlobalContext);
	}
}
