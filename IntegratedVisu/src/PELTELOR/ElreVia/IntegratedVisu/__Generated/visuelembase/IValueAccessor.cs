/*
 * Declares a value accessor: copying and cloning of VisuPoint and ChildSlots values, notifications
 * when a visual point or a slot set changes, six short pass-through methods, and HandleEvent over
 * a PointList. Every member takes the global context last. The contract fixes only the types, so
 * whether a Copy or Clone result is a new object depends on the implementation.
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
  public interface IValueAccessor
  {
    cmpvisuhandler.VisuPoint CopyVisual(cmpvisuhandler.VisuPoint point, IGlobalContext GlobalContext);
    ChildSlots CopySlots(ChildSlots slots, IGlobalContext GlobalContext);
    /// <summary>
    /// All Forward methods take and return a short, so values outside the 16-bit range cannot pass
    /// through them.
    /// </summary>
    short ForwardLevel(short level, IGlobalContext GlobalContext);
    void OnVisualChanged(cmpvisuhandler.VisuPoint point, IGlobalContext GlobalContext);
    cmpvisuhandler.VisuPoint CloneVisual(cmpvisuhandler.VisuPoint point, IGlobalContext GlobalContext);
    short ForwardValue(short value, IGlobalContext GlobalContext);
    short ForwardCode(short y, IGlobalContext GlobalContext);
    short ForwardIndex(short x, IGlobalContext GlobalContext);
    void OnSlotsChanged(ChildSlots slots, IGlobalContext GlobalContext);
    /// <summary>
    /// PointList keeps its Count apart from its Points array, so an implementer chooses whether to
    /// read Count or the array length.
    /// </summary>
    bool HandleEvent(PointList points, IGlobalContext GlobalContext);
    short ForwardLimit(short x, IGlobalContext GlobalContext);
    short ForwardCount(short y, IGlobalContext GlobalContext);
  }
}
