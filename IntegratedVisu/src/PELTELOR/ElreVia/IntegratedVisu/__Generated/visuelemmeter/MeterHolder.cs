/*
 * Wraps a single MeterState in Data and keeps it separate between copies: __init gives each holder
 * a new MeterState, and __MOVE replaces Data with a deep copy of the source's state instead of
 * sharing it.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{
  using PELTELOR.ElreVia.ConvertedIECCode;
  using __Generated.__Predefined;

  public class MeterHolder
  {
    public MeterState Data;

    public MeterHolder(IGlobalContext GlobalContext) 
    {
      __GlobalContext @__globalContext = (__GlobalContext)GlobalContext;
      this.Reset(false, false, GlobalContext);
    }

    public virtual void __init(IGlobalContext GlobalContext) 
    {
      __GlobalContext @__globalContext = (__GlobalContext)GlobalContext;
      this.Data = new MeterState(GlobalContext);
    }

    public virtual object __getDeepCopy(IGlobalContext GlobalContext) 
    {
      __GlobalContext @__globalContext = (__GlobalContext)GlobalContext;
			MeterHolder @__tmp = new MeterHolder(GlobalContext);
      @__tmp.__MOVE(this, GlobalContext);
      return @__tmp;
    }

    public virtual void __MOVE(object obj, IGlobalContext GlobalContext) 
    {
      MeterHolder @__tmp = (MeterHolder)obj;
      // Assigning the source's Data directly would let both holders change one MeterState; the
      // deep copy keeps them independent.
      this.Data = (MeterState)@__tmp.Data.__getDeepCopy(GlobalContext);
    }

    public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) 
    {
      this.__init(GlobalContext);
      bool Reset = false;
      return Reset;
    }
  }
}
