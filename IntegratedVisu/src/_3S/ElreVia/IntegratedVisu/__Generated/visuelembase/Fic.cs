/*
 * Holds client data, a visualization, a string, the fif object, an Int16 array and several Int64
 * values. The constructor calls arm, which calls __init, so every field is reset to null, zero or
 * a new object. __getDeepCopy builds a fresh instance and fills it through __MOVE. The copy shares
 * qo, aec and fii with its source, but gets its own fie contents and a deep-copied fif.
 */
using System;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
using _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelembase
{
  public class Fic
  {
    public Dz qo;
    public System.Int32 fid;
    public _3S.ElreVia.VisuGenerated.IVisualisationIEC aec;
    public __IecString fie;
    public _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V fif;
    public System.Int64 fig;
    public System.Int64 fih;
    public System.Int16[] fii;
    public System.Int64 ayl;
    public System.Int64 ayj;
    public System.Int64 nb;
    public Fic(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __currentGlobalContext = (__GlobalContext)GlobalContext;
      this.arm(false, false, GlobalContext);
    } // __init
    
    public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __currentGlobalContext = (__GlobalContext)GlobalContext;
      this.qo = null;
      this.fid = 0;
      this.aec = null;
      this.fie = new __IecString();
      this.fif = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
      this.fig = 0;
      this.fih = 0;
      this.fii = null;
      this.ayl = 0;
      this.ayj = 0;
      this.nb = 0;
    } // __Init
    
    public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __currentGlobalContext = (__GlobalContext)GlobalContext;
      Fic __copyResult = new Fic(GlobalContext);
      __copyResult.__MOVE(this, GlobalContext);
      return __copyResult;
    } // __getDeepCopy
    
    public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      Fic fb = (Fic)obj;
      this.qo = fb.qo;
      this.fid = fb.fid;
      this.aec = fb.aec;
      // fie is filled through the string's __MOVE rather than assigned, so the copy keeps its own
      // __IecString instance.
      this.fie.__MOVE((fb.fie));
      this.fif = (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V)fb.fif.__getDeepCopy(GlobalContext);
      this.fig = fb.fig;
      this.fih = fb.fih;
      // The array is assigned by reference, so the copy and its source share the same fii
      // elements.
      this.fii = fb.fii;
      this.ayl = fb.ayl;
      this.ayj = fb.ayj;
      this.nb = fb.nb;
    } // __MOVE
    
    public virtual System.Boolean arm(System.Boolean dbb, System.Boolean baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      this.__init(GlobalContext);
      System.Boolean __tmpreturn = new System.Boolean();
      return __tmpreturn;
    }
    
  }
}
