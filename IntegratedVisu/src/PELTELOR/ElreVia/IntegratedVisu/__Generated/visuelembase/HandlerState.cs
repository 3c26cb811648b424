/*
 * Extends the cmpvisuhandler rectangle type with a short Index and an IsEnabled flag, and follows
 * the same init, copy and reset pattern as its base. Construction runs ResetState, which calls
 * __init; __init chains to the base first and then zeroes the two new fields. __getDeepCopy builds
 * a freshly reset instance and lets __MOVE overwrite it. __MOVE copies both corner points through
 * their own deep copy, so the copy does not share them with the source.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
  using System;
  using System.Linq;
  using System.Windows.Forms;
  using PELTELOR.ElreVia;
  using PELTELOR.ElreVia.ConvertedIECCode;
  using PELTELOR.ElreVia.VisuGenerated;

  public class HandlerState : PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle
  {
    public short Index;
    
    public bool IsEnabled;
    
    public HandlerState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    : base(GlobalContext)
    {
      __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
      this.ResetState(false, false, GlobalContext);
    }
    
    public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      base.__init(GlobalContext);
      __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
      this.Index = ((short)0);
      this.IsEnabled = false;
    }
    
    public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
      HandlerState __deepcopy_value = new HandlerState(GlobalContext);
      __deepcopy_value.__MOVE(this, GlobalContext);
      return __deepcopy_value;
    }
    
    public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      HandlerState __obj = (HandlerState)obj;
      this.TopLeft = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(__obj.TopLeft.__getDeepCopy(GlobalContext)));
      this.BottomRight = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(__obj.BottomRight.__getDeepCopy(GlobalContext)));
      this.Index = ((short)__obj.Index);
      this.IsEnabled = ((bool)__obj.IsEnabled);
    }
    
    /// <summary>
    /// Ignores both flags and always returns false; its only effect is the full re-initialisation
    /// done by __init.
    /// </summary>
    public virtual bool ResetState(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      this.__init(GlobalContext);
      bool ResetState = false;
      return ResetState;
    }
  }
}
