/*
 * Declares two interfaces for elements that receive geometry. IVisuEventHandler adds polygon,
 * corner-set and single-point setters to IVisuStateHandler. IVisuStateRouter adds two indexed
 * point setters on top, one for Point2D and one for VisuPoint. A class implementing
 * IVisuStateRouter must supply all of these plus the IVisuStateHandler members, and SetPolygon is
 * the only setter that returns a result.
 */
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using System.Windows;
using System.Windows.Forms;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
/// <summary>
/// IVisuEventHandler already extends IVisuStateHandler, so listing IVisuStateHandler again adds no
/// members. Each inherited member is implemented once.
/// </summary>
public interface IVisuStateRouter : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisuEventHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisuStateHandler
{
	/// <summary>
	/// The index is a short, so it can range from -32768 to 32767, and nothing in the contract
	/// rejects negative values.
	/// </summary>
	void
	SetIndexedPoint2D(short index, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D point, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	void
	SetIndexedPoint(short index, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
public interface IVisuEventHandler : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisuStateHandler
{
	bool
	SetPolygon(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolygonData polygon, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	void
	SetCorners(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CornerSet corners, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	void
	SetPoint2D(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D point, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
}
