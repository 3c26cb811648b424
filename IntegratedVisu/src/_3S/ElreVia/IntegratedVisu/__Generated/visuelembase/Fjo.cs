/*
 * Derives from Btv and holds no state of its own. Fdx.fjx creates one and registers it on Ct.aab
 * through buw. fk prepares a list of visualizations by initializing each entry with null and then
 * setting its static state.
 */
using System;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
using _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelembase
{
  public class Fjo : Btv
  {
    public Fjo(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __currentGlobalContext = (__GlobalContext)GlobalContext;
      this.arm(false, false, GlobalContext);
    } // __init
    
    public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __currentGlobalContext = (__GlobalContext)GlobalContext;
    } // __Init
    
    public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __currentGlobalContext = (__GlobalContext)GlobalContext;
      Fjo __copyResult = new Fjo(GlobalContext);
      __copyResult.__MOVE(this, GlobalContext);
      return __copyResult;
    } // __getDeepCopy
    
    public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      Fjo fb = (Fjo)obj;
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
    /// Handles entries 0 to Count - 1. For example, a Count of 3 handles indexes 0, 1 and 2, and a
    /// Count of 0 or less handles none. btw must hold at least Count entries, and each one must
    /// implement IVisualElementIEC or the cast throws.
    /// </summary>
    public virtual void fk(_3S.ElreVia.VisuGenerated.IVisualisationIEC[] btw, System.Int16 Count, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __currentGlobalContext = (__GlobalContext)GlobalContext;
      System.Int32 i = 0;
      System.Int16 IndexOfVisu = 0;
      for (IndexOfVisu = 0; !(IndexOfVisu > Count - 1); IndexOfVisu = (short)(IndexOfVisu + 1)) {
        ((_3S.ElreVia.VisuGenerated.IVisualElementIEC)btw[IndexOfVisu]).Initialize((_3S.ElreVia.VisuGenerated.IVisualisationIEC)null, GlobalContext);
        ((_3S.ElreVia.VisuGenerated.IVisualElementIEC)btw[IndexOfVisu]).SetStaticState(GlobalContext);
      }
      
    }
    
  }
}
