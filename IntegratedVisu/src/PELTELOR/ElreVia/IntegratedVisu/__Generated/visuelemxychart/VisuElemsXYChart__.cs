/*
 * Declares XY chart contracts: IXYChartSeries clears, sets and counts sample points, and
 * IXYChartFilter offers paired filter and unfilter calls that each take and return a bool.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart {
public interface IXYChartSeries {
	void Clear(IGlobalContext GlobalContext);
	/// <summary>
	/// The number of points is passed as a separate short instead of being taken from the array.
	/// </summary>
	void SetPoints(SamplePoint[] points, short count, IGlobalContext GlobalContext);
	int GetPointCount(IGlobalContext GlobalContext);
}
public interface IXYChartFilter {
	bool TryFilter(bool value, IGlobalContext GlobalContext);
	bool TryUnfilter(bool value, IGlobalContext GlobalContext);
}
}
