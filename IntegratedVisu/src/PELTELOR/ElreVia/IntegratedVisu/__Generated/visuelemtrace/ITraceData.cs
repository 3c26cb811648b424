/*
 * Trace data provider contract. It accepts float samples with a count and an append flag, and
 * trace manager variables with a parallel selected array and a count.
 */
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
public interface ITraceData : IVisuDataProvider {
	void SetSamples(float[] samples, short count, bool append, IGlobalContext GlobalContext);
	void SetVariables(ITraceMgrVariable[] variables, bool[] selected, short count, IGlobalContext GlobalContext);
}
}
