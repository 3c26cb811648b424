/*
 * Axis settings view, on top of IAxisSettings3 and IAxisSettings. It adds setting the axis range
 * from an automatic flag and an explicit PlotInterval, a query for auto scaling and a getter for
 * the configured interval.
 */
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace {

public interface IAxisView : IAxisSettings3, IAxisSettings {
	void SetAxisRange(bool automatic, PlotInterval interval, IGlobalContext GlobalContext);
	bool IsAutoScale(IGlobalContext GlobalContext);
	PlotInterval GetAxisConfig(IGlobalContext GlobalContext);
}
}
