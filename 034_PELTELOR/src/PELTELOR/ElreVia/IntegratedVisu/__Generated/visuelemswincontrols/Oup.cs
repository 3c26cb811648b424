using System;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
  /// <summary>
  /// Holds the ouq flag and the our value on top of Oak's fields.
  /// </summary>
  public class Oup : Oak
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
    /// obj must be an Oup. The arrays are copied into the existing ekz and ela instances, not
    /// replaced.
    /// </summary>
    public override void __MOVE(object obj, IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Oup source = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Oup)(obj);
      this.oal = source.oal;
      this.oam = source.oam;
      this.oan = source.oan;
      this.oao = source.oao;
      this.oap = source.oap;
      this.oaq = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogState2)(source.oaq.__getDeepCopy(GlobalContext));
      this.oar = (Oas)(source.oar.__getDeepCopy(GlobalContext));
      this.oaz = source.oaz;
      this.oba = source.oba;
      this.obb = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(source.obb.__getDeepCopy(GlobalContext));
      __ArrayCopy.__MOVE(source.ekz, this.ekz, GlobalContext);
      __ArrayCopy.__MOVE(source.ela, this.ela, GlobalContext);
      this.ouq = source.ouq;
      this.our = source.our;
    } // End Procedure [__MOVE]

    /// <summary>
    /// Both flags are ignored: arm only resets the fields to their defaults and always returns
    /// false.
    /// </summary>
    public virtual bool arm(bool dmb, bool baj, IGlobalContext GlobalContext)
    {
      this.__init(GlobalContext);
      bool result = false;
      return result;
    } // End Function

  } // End Class
} // End Namespace
