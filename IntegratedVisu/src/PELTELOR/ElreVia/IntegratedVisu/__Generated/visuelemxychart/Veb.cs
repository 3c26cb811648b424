/*
 * Holds two VisuPoint values, a short, two longs, child slots and a flag, using the same
 * construct, deep-copy and move scheme as the other records here. Vdb keeps ten of these in its
 * vdz array.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
  public class Veb
  {
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint vec, ved;
    public short vi;
    public long ane, vee;
    public ChildSlots vds;
    public bool vdt;
  
    /// <summary>
    /// Running arm here means each new Veb starts with fresh VisuPoint and ChildSlots objects and
    /// all numbers at zero.
    /// </summary>
    public Veb(IGlobalContext GlobalContext)
    {
      __GlobalContext _glob = (__GlobalContext) GlobalContext;
      arm(false, false, GlobalContext);
    }

    public virtual void __init(IGlobalContext GlobalContext)
    {
      __GlobalContext _glob = (__GlobalContext) GlobalContext;
      vec = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
      ved = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
      vi = 0;
      ane = 0;
      vee = 0;
      vds = new ChildSlots(GlobalContext);
      vdt = false;
    }

    virtual public object __getDeepCopy(IGlobalContext GlobalContext)
    {
    __GlobalContext _glob = (__GlobalContext) GlobalContext;
    // The default-built instance is then overwritten from this one by __MOVE.
    Veb rtValue = new Veb(_glob);

    rtValue.__MOVE(this, GlobalContext);
    return rtValue;
    }

    virtual public void __MOVE(object obj, IGlobalContext GlobalContext)
    {
      Veb _from = (Veb)obj;
      // The two points and vds are replaced by deep copies. vi, ane, vee and vdt are value types
      // and are simply assigned.
      vec = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)_from.vec.__getDeepCopy(GlobalContext);
      ved = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)_from.ved.__getDeepCopy(GlobalContext);
      vi = _from.vi;
      ane = _from.ane;
      vee = _from.vee;
      vds = (ChildSlots)_from.vds.__getDeepCopy(GlobalContext);
      vdt = _from.vdt;
    }

    /// <summary>
    /// Ignores both flags, resets every field through __init and always returns false.
    /// </summary>
    virtual public bool arm( bool doInit, bool multiinit, IGlobalContext GlobalContext)
    {
      this.__init(GlobalContext);
      bool rtValue = false;
      return rtValue;
    }
  }

}
