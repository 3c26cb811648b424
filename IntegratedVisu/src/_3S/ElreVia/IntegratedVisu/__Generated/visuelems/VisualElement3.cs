/*
 * VisualElement3 holds a parent rectangle handler and two bound points, and uses them to adjust a
 * caller's pair of corner points. The constructor goes through Reset to __init, so a new instance
 * starts with a null Parent and fresh points. __getDeepCopy builds a new instance and fills it
 * through __MOVE. ComputeLayout may transform copies of the bounds, rewrites the two points in
 * place, and, when Parent is set, passes the shift of their top-left corner to Parent.SetBounds.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelems {
  
  
  public class VisualElement3 {
    
    public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.IRectangleHandler Parent;
    
    public _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint FirstBounds;
    
    public _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint SecondBounds;
    
    public VisualElement3(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      // Reset ignores both flags, so passing false here only re-runs __init.
      this.Reset(false, false, GlobalContext);
    }
    
    public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      this.Parent = null;
      this.FirstBounds = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
      this.SecondBounds = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
    }
    
    public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      VisualElement3 __instance = new VisualElement3(GlobalContext);
      __instance.__MOVE(this, GlobalContext);
      return __instance;
    }
    
    public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      // The cast throws InvalidCastException when obj is not a VisualElement3.
      VisualElement3 __instance = ((VisualElement3)(obj));
      // Parent is copied by reference, so the copy and the source share one handler, while the two
      // points below are deep-copied and stay independent.
      this.Parent = __instance.Parent;
      this.FirstBounds = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(__instance.FirstBounds.__getDeepCopy(GlobalContext)));
      this.SecondBounds = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(__instance.SecondBounds.__getDeepCopy(GlobalContext)));
    }
    
    /// <summary>
    /// Parent plays no part in the checksum, so elements that differ only in their parent give
    /// equal values.
    /// </summary>
    public virtual long __checksum() {
      // The starting value is 0, and then each point's checksum is rotated by 2 and added, with
      // the running total rotated by 3 after each addition. The order of the points therefore
      // changes the result.
      long __result = 0;
      __result = (__result + _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(FirstBounds.__checksum(), 2, 32));
      __result = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(__result, 3, 32);
      __result = (__result + _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(SecondBounds.__checksum(), 2, 32));
      __result = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(__result, 3, 32);
      return __result;
    }
    
    public virtual bool Reset(bool firstFlag, bool secondFlag, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      // Every call discards the current Parent and bounds and always returns false.
      this.__init(GlobalContext);
      bool __result = false;
      return __result;
    }
    
    public virtual void Finish(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
    }
    
    public virtual void RefreshParent(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      // Normalize is reached only when Parent differs from the value in E.yd.
      if (((object)(this.Parent) != __globalContext.Visuelembase.E.yd)) {
        this.Parent.Normalize(GlobalContext);
      }
    }
    
    public virtual void SetParent(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.IRectangleHandler parent, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      // Any value is accepted, and a value equal to E.yd turns off both RefreshParent and the
      // parent adjustment in ComputeLayout.
      this.Parent = parent;
    }
    
    public virtual long GetChecksum(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      return this.__checksum();
    }
    
    public virtual _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots ComputeLayout(short mode, _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] points, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots ret = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
      _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint fFrame = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
      _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint sFrame = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
      _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint tmpR2 = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
      short innerLeft = 0;
      short innerTop = 0;
      short newInnerLeft = 0;
      short newInnerTop = 0;
      // Working on copies keeps FirstBounds and SecondBounds unchanged, whatever Co and Bsx do
      // with the objects passed to them.
      fFrame = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(this.FirstBounds.__getDeepCopy(GlobalContext)));
      sFrame = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(this.SecondBounds.__getDeepCopy(GlobalContext)));
      // When mode is 0, Co is skipped and the copies are used as they are. Each Co call gets the
      // same freshly created tmpR2.
      if ((mode != 0)) {
        fFrame = __globalContext.Visuelembase.Co(fFrame, tmpR2, mode, GlobalContext);
        sFrame = __globalContext.Visuelembase.Co(sFrame, tmpR2, mode, GlobalContext);
      }
      if (((object)(this.Parent) != __globalContext.Visuelembase.E.yd)) {
        // points must hold at least two entries, or indexing throws. For example, (10,20) and
        // (5,30) give innerLeft 5 and innerTop 20.
        innerLeft = System.Math.Min(points[0].X, points[1].X);
        innerTop = System.Math.Min(points[0].Y, points[1].Y);
      }
      points[0] = __globalContext.Visuelembase.Bsx(points[0], fFrame, GlobalContext);
      points[1] = __globalContext.Visuelembase.Bsx(points[1], sFrame, GlobalContext);
      if (((object)(this.Parent) != __globalContext.Visuelembase.E.yd)) {
        newInnerLeft = System.Math.Min(points[0].X, points[1].X);
        newInnerTop = System.Math.Min(points[0].Y, points[1].Y);
        // With new corners whose minimum is (8,25), the old (5,20) gives SetBounds(3,5,0,0). The
        // short cast wraps differences outside the short range.
        this.Parent.SetBounds(((short)((newInnerLeft - innerLeft))), ((short)((newInnerTop - innerTop))), 0, 0, GlobalContext);
      }
      // ComputeLayout does not fill ret, so the caller gets the result through the points array,
      // which is changed in place.
      return ret;
    }
  }
}
