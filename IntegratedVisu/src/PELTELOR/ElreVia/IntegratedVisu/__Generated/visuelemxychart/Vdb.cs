/*
 * Holds client-side state behind IXYChartStructAxisClientSpecific: two rectangles, a Vdf, flags,
 * two floats, child slots, one Vat, and two fixed ten-slot arrays of Vat and Veb. The constructor
 * runs arm, which runs __init to build every member. __getDeepCopy builds a fresh instance that
 * way, then lets __MOVE overwrite it from the source, so the copy ends up with its own array
 * instances.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
  public class Vdb : IXYChartStructAxisClientSpecific
  {
    public VisuRectangle vdc;
    public VisuRectangle vdd;
    public Vdf vde;
    public bool vdr, vdt, vdw;
    public ChildSlots vds;
    public float vdu, vdv;
    public Vat vdx;
    public Vat[] vdy;
    public Veb[] vdz;

    /// <summary>
    /// Delegates to arm with both flags false, so a new instance is fully built by __init before
    /// any caller sees it.
    /// </summary>
    public Vdb(IGlobalContext GlobalContext)
    {
      __GlobalContext _glob = (__GlobalContext) GlobalContext;
      arm(false, false, GlobalContext);
    }

    public virtual void __init(IGlobalContext GlobalContext)
    {
      __GlobalContext _glob = (__GlobalContext) GlobalContext;
      vdc = new VisuRectangle(GlobalContext);
      vdd = new VisuRectangle(GlobalContext);
      vde = new Vdf(GlobalContext);
      vdr = false;
      vds = new ChildSlots(GlobalContext);
      vdt = false;
      vdu = 0;
      vdv = 0;
      vdw = false;
      vdx = new Vat(GlobalContext);
      {
        int
          loop1 = 0;
        int[] dims1 = new int[]{10};

        vdy =  __ArrayCopy.__CREATE_55(dims1, GlobalContext);

        // The loop body is empty because the increment clause does the work: it stores a new Vat
        // in slot loop1 and then advances, filling indices 0 to 9. The literal 10 here must stay
        // equal to the size in dims1.
        for(; loop1 < 10; vdy[loop1++] = new Vat(GlobalContext));
      }

      {
        int
          loop2 = 0;
        int[] dims2 = new int[]{10};

        vdz =  __ArrayCopy.__CREATE_56(dims2, GlobalContext);

        // Fills vdz the same way with ten new Veb objects. The bound 10 must match dims2.
        for(; loop2 < 10; vdz[loop2++] = new Veb(GlobalContext));
      }
    }

    virtual public object __getDeepCopy(IGlobalContext GlobalContext)
    {
    __GlobalContext _glob = (__GlobalContext) GlobalContext;
    // The new instance already has allocated arrays from its constructor, and __MOVE depends on
    // that.
    Vdb rtValue = new Vdb(_glob);

    rtValue.__MOVE(this, GlobalContext);
    return rtValue;
    }

    virtual public void __MOVE(object obj, IGlobalContext GlobalContext)
    {
      Vdb _from = (Vdb)obj;
      // Object members are replaced by their own __getDeepCopy results, while bool and float
      // members are assigned directly.
      vdc = (VisuRectangle)_from.vdc.__getDeepCopy(GlobalContext);
      vdd = (VisuRectangle)_from.vdd.__getDeepCopy(GlobalContext);
      vde = (Vdf)_from.vde.__getDeepCopy(GlobalContext);
      vdr = _from.vdr;
      vds = (ChildSlots)_from.vds.__getDeepCopy(GlobalContext);
      vdt = _from.vdt;
      vdu = _from.vdu;
      vdv = _from.vdv;
      vdw = _from.vdw;
      vdx = (Vat)_from.vdx.__getDeepCopy(GlobalContext);
      // The arrays are not reassigned. The source array and this object's existing array both go
      // to __ArrayCopy.__MOVE, so vdy and vdz must already exist.
      __ArrayCopy.__MOVE(_from.vdy, vdy, GlobalContext);
      __ArrayCopy.__MOVE(_from.vdz, vdz, GlobalContext);
    }

    /// <summary>
    /// Ignores doInit and multiinit. It always re-runs __init, which resets every member, and
    /// always returns false.
    /// </summary>
    virtual public bool arm( bool doInit, bool multiinit, IGlobalContext GlobalContext)
    {
      this.__init(GlobalContext);
      bool rtValue = false;
      return rtValue;
    }
  }
}
