/*
 * Declares ITraceView, which joins ITraceBase and IVisuDataProvider and adds SetTraceSource.
 * SetTraceSource takes a short index, a ClientData2 and the global context.
 */
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace {

public interface ITraceView : ITraceBase, IVisuDataProvider {
	void SetTraceSource(short index, ClientData2 clientData, IGlobalContext GlobalContext);
}
}
