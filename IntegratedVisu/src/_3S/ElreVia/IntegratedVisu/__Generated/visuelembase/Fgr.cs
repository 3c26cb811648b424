/*
 * Reads the current command from Visuelembase.Fgz.fha and lets Visuelembase.fjd accept or reject
 * it. fgw calls fha.fhn. fgt holds an Fgu that __MOVE deep-copies, so each Fgr owns its own Fgu.
 */
using System;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
using _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelembase
{
  public class Fgr
  {
    public Fgu fgt;
    public Fgr(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __currentGlobalContext = (__GlobalContext)GlobalContext;
      this.arm(false, false, GlobalContext);
    } // __init
    
    public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __currentGlobalContext = (__GlobalContext)GlobalContext;
      this.fgt = new Fgu(GlobalContext);
    } // __Init
    
    public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __currentGlobalContext = (__GlobalContext)GlobalContext;
      Fgr __copyResult = new Fgr(GlobalContext);
      __copyResult.__MOVE(this, GlobalContext);
      return __copyResult;
    } // __getDeepCopy
    
    public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      Fgr fb = (Fgr)obj;
      // Deep-copied through __getDeepCopy, so changing the copy's fgt leaves the source unchanged.
      this.fgt = (Fgu)fb.fgt.__getDeepCopy(GlobalContext);
    } // __MOVE
    
    public virtual System.Boolean arm(System.Boolean dbb, System.Boolean baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      this.__init(GlobalContext);
      System.Boolean __tmpreturn = new System.Boolean();
      return __tmpreturn;
    }
    
    public virtual void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    }
    
    /// <summary>
    /// Returns fha.fgx's command. When fjd rejects it, the result is null, so rejected commands
    /// reach callers as null.
    /// </summary>
    public virtual _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc GetCurrent(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __currentGlobalContext = (__GlobalContext)GlobalContext;
      _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc result = null;
      _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc visu = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc(GlobalContext);
      result = __currentGlobalContext.Visuelembase.Fgz.fha.fgx(GlobalContext);
      
      if (result != __currentGlobalContext.Visuelembase.E.yd) {
        _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc p1 = result;
        bool p2 = __currentGlobalContext.Visuelembase.fjd(p1, GlobalContext);
        if (!p2) {
          result = null;
        }
        
      }
      
      return result;
    }
    
    public virtual void fgv(_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc fjf, _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc fjg, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      fjg = fjf;
    }
    
    /// <summary>
    /// Delegates to Fgz.fha.fhn. Fdx and Fgn call it after they handle a command.
    /// </summary>
    public virtual void fgw(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __currentGlobalContext = (__GlobalContext)GlobalContext;
      __currentGlobalContext.Visuelembase.Fgz.fha.fhn(GlobalContext);
    }
    
  }
}
