/*
 * Holds one flag, inh, with reset and copy helpers: the context constructor runs arm, which clears
 * inh through __init and returns false, and __getDeepCopy fills a blank instance through __MOVE.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.ConvertedIECCode;
using IGlobalContext=PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext;


namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems {
	public class Ing {
  public bool inh;
  public Ing(IGlobalContext GlobalContext) {
    __GlobalContext f=(__GlobalContext)GlobalContext;
  // arm ignores both of its arguments, so this call only resets inh.
  this.arm(false,false,GlobalContext);
  }
  public Ing() {}
  public virtual void __init(IGlobalContext GlobalContext) {
    __GlobalContext f=(__GlobalContext)GlobalContext;
  inh=false;
  }
  
  public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
    __GlobalContext f=(__GlobalContext)GlobalContext;
      Ing r = new Ing();
      r.__MOVE(this,GlobalContext);
      return r;
  }
  public virtual void  __MOVE(object obj,IGlobalContext GlobalContext) {
      // An obj that is not an Ing throws InvalidCastException.
      Ing f = (Ing)obj;
      this.inh=f.inh;
  }
  public virtual bool arm(bool cyt,bool baj,IGlobalContext GlobalContext) {
  this.__init(GlobalContext);
    bool __functionreturn=false;
  // Always false, whatever cyt and baj hold.
  return __functionreturn;
  }
  
	} // Ing

} // PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
