/*
 * Extends Dpo with three more members: bzl returns a bool for a Cdm, dps takes a Cdi, and dpt
 * takes a Point2D.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public interface Dpn : Dpo
	{
		bool bzl(Cdm qs, IGlobalContext GlobalContext);
		void dps(Cdi rd, IGlobalContext GlobalContext);
		void dpt(Point2D sz, IGlobalContext GlobalContext);
	}
}
