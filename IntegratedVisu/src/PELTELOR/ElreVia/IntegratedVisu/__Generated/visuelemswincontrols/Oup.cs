/*
 * Builds, resets and copies Oup instances. Construction runs ViewElementBase's constructor and
 * then arm, which calls __init; __init resets the base part through base.__init before clearing
 * ouq and our. __getDeepCopy creates a new Oup and fills it through __MOVE, which copies the
 * inherited fields as well as the two added ones.
 */
using System;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
  /// <summary>
  /// Holds the ouq flag and the our value on top of ViewElementBase's fields.
  /// </summary>
  public class Oup : ViewElementBase
  {
    public bool ouq;
    public short our;
    public Oup(IGlobalContext GlobalContext)
      : base(GlobalContext)
    {
      __GlobalContext context = (__GlobalContext)(GlobalContext);
      this.arm(false, false, GlobalContext);
    } // End Procedure [Constructor]

    public override void __init(IGlobalContext GlobalContext)
    {
      // base.__init has to run first so that the inherited fields are reset along with ouq and
      // our.
      base.__init(GlobalContext);
      __GlobalContext context = (__GlobalContext)(GlobalContext);
      this.ouq = false;
      this.our = (short)(0);
    } // End Procedure [__init]

    public override object __getDeepCopy(IGlobalContext GlobalContext)
    {
      __GlobalContext context = (__GlobalContext)(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Oup copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Oup(GlobalContext);
      copy.__MOVE(this, GlobalContext);
      return copy;
    } // End Procedure [__getDeepCopy]

    /// <summary>
    /// obj must be an Oup. The arrays are copied into the existing columnIds and rowIds instances, not
    /// replaced.
    /// </summary>
    public override void __MOVE(object obj, IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Oup source = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Oup)(obj);
      // Flags and timestamps are copied by value; zoomElement, status and bounds are deep-copied,
      // so the copy gets its own instances. Every inherited field is listed here by hand, so a
      // field added to ViewElementBase is not carried into copies unless a line is added.
      this.isInitialized = source.isInitialized;
      this.isVisible = source.isVisible;
      this.isEnabled = source.isEnabled;
      this.hasFocus = source.hasFocus;
      this.needsRedraw = source.needsRedraw;
      this.zoomElement = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement)(source.zoomElement.__getDeepCopy(GlobalContext));
      this.status = (ElementStatus)(source.status.__getDeepCopy(GlobalContext));
      this.lastTimestamp = source.lastTimestamp;
      this.currentTimestamp = source.currentTimestamp;
      this.bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(source.bounds.__getDeepCopy(GlobalContext));
      __ArrayCopy.__MOVE(source.columnIds, this.columnIds, GlobalContext);
      __ArrayCopy.__MOVE(source.rowIds, this.rowIds, GlobalContext);
      this.ouq = source.ouq;
      this.our = source.our;
    } // End Procedure [__MOVE]

    /// <summary>
    /// Both flags are ignored; the call resets every field through __init and always returns false.
    /// </summary>
    public virtual bool arm(bool dmb, bool baj, IGlobalContext GlobalContext)
    {
      this.__init(GlobalContext);
      bool result = false;
      return result;
    } // End Function

  } // End Class
} // End Namespace
