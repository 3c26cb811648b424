/*
 * Trace provider that combines the text data, trace data and visu data provider contracts. It adds
 * TryCheck, which takes a short index and client data and reports through a BoolWrapper and a bool
 * return.
 */
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace {

public interface ITraceCheck : ITraceTextData, ITraceData, IVisuDataProvider {
	bool TryCheck(short index, ClientData2 clientData, BoolWrapper result, IGlobalContext GlobalContext);
}
}
