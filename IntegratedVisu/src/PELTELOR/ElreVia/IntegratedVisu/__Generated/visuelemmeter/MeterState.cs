/*
 * Groups two flags and a MeterScaleList called Label, cleared to false and a new list on
 * construction or Reset. Copies are made by constructing a cleared instance and moving values in,
 * with the list deep-copied.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{
  using PELTELOR.ElreVia.ConvertedIECCode;
  using __Generated.__Predefined;

  public class MeterState
  {
    public bool IsReady;

    public bool IsEnabled;

    public MeterScaleList Label;

    public MeterState(IGlobalContext GlobalContext) 
    {
      __GlobalContext @__globalContext = (__GlobalContext)GlobalContext;
      this.Reset(false, false, GlobalContext);
    }

    public virtual void __init(IGlobalContext GlobalContext) 
    {
      __GlobalContext @__globalContext = (__GlobalContext)GlobalContext;
      this.IsReady = false;
      this.IsEnabled = false;
      this.Label = new MeterScaleList(GlobalContext);
    }

    public virtual object __getDeepCopy(IGlobalContext GlobalContext) 
    {
      __GlobalContext @__globalContext = (__GlobalContext)GlobalContext;
			MeterState @__tmp = new MeterState(GlobalContext);
      @__tmp.__MOVE(this, GlobalContext);
      return @__tmp;
    }

    public virtual void __MOVE(object obj, IGlobalContext GlobalContext) 
    {
      MeterState @__tmp = (MeterState)obj;
      this.IsReady = @__tmp.IsReady;
      this.IsEnabled = @__tmp.IsEnabled;
      // Label is deep-copied rather than assigned, so editing one state's list does not change the
      // other's.
      this.Label = (MeterScaleList)@__tmp.Label.__getDeepCopy(GlobalContext);
    }

    public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) 
    {
      // Runs __init whatever the flags and returns false, so a Reset discards the current Label
      // list.
      this.__init(GlobalContext);
      bool Reset = false;
      return Reset;
    }
  }
}
