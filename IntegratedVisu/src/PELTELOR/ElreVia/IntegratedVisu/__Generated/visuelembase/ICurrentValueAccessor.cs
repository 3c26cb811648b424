/*
 * Extends IValueAccessor with three more calls: HandleCommand, which takes a PolygonShape and
 * returns a bool, and the OnAttach and OnDetach callbacks. A class implementing it must also
 * supply every IValueAccessor member, and each call takes the global context last.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
	using PELTELOR.ElreVia;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.VisuGenerated;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.elementcollections;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
  public interface ICurrentValueAccessor : IValueAccessor
  {
    bool HandleCommand(PolygonShape shape, IGlobalContext GlobalContext);
    /// <summary>
    /// OnDetach receives a PointQuad while OnAttach receives a single Point2D.
    /// </summary>
    void OnDetach(PointQuad quad, IGlobalContext GlobalContext);
    void OnAttach(Point2D point, IGlobalContext GlobalContext);
  }
}
