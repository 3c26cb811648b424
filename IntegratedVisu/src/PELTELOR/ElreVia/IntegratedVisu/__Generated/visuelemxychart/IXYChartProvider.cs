/*
 * Declares the provider contract the XY chart uses beyond IXYChartDataProvider2 and
 * IXYChartDataProvider: index-based lookups that return XyChartAxisVisuSettings and CurveVisuData,
 * a call that passes ClientData2 with ChartState, and a ChartStyle query.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart {
public interface IXYChartProvider : IXYChartDataProvider2, IXYChartDataProvider {
	XyChartAxisVisuSettings GetSeries(short index, IGlobalContext GlobalContext);
	void SetDataSet(ClientData2 clientData, ChartState state, bool update, IGlobalContext GlobalContext);
	ChartStyle GetDataRange(IGlobalContext GlobalContext);
	CurveVisuData GetAxisInfo(short index, IGlobalContext GlobalContext);
}
}
