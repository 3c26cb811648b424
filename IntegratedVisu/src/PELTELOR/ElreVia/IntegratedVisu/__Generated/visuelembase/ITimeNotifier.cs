/*
 * Declares a single callback through which a caller hands a long value to a listener.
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
  public interface ITimeNotifier
  {
    /// <summary>
    /// Carries only the value and the global context, and the listener returns nothing.
    /// </summary>
    void Notify(long value, IGlobalContext GlobalContext);
  }
}
