/*
 * Declares trace-plot contracts with no method bodies. ITracePlot extends IVisuTracePlotData with
 * AddSample, and ITraceSettings covers reset, visibility, value range and extra Y axes.
 * IAxisProvider hands out left and right axis settings and an IYAxisInfo carrying an id and an
 * index. ITraceTextData extends ITraceData and IVisuDataProvider with a text setter, and
 * IRefreshable and IRefreshTrace each offer a single parameterless call.
 */
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
public interface ITracePlot : IVisuTracePlotData {
	void AddSample(float value, float dx, IGlobalContext GlobalContext);
}
public interface ITraceSettings {
	void Reset(IGlobalContext GlobalContext);
	bool TrySetVisible(bool visible, IGlobalContext GlobalContext);
	void SetWrappedRange(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__GenericWrapper min, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__GenericWrapper max, IGlobalContext GlobalContext);
	/// <summary>
	/// Instead of returning a collection, this method takes two short arrays and a ShortWrapper, so
	/// the caller supplies the storage.
	/// </summary>
	void GetAdditionalYAxes(short[] axes, short[] indices, ShortWrapper count, IGlobalContext GlobalContext);
	bool IsConfigured(IGlobalContext GlobalContext);
}
public interface IAxisProvider {
	IYAxisInfo GetYAxisInfo(IGlobalContext GlobalContext);
	IAxisSettings GetLeftAxis(IGlobalContext GlobalContext);
	IAxisSettings GetRightAxis(IGlobalContext GlobalContext);
}
public interface IYAxisInfo {
	long GetYAxisId(IGlobalContext GlobalContext);
	short GetYAxisIndex(IGlobalContext GlobalContext);
}
public interface IRefreshable {
	void Refresh(IGlobalContext GlobalContext);
}
public interface ITraceTextData : ITraceData, IVisuDataProvider {
	void SetText(char[] text, IGlobalContext GlobalContext);
}
public interface IRefreshTrace {
	void Repaint(IGlobalContext GlobalContext);
}
}
