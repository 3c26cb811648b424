/*
 * Nep extends Mlh with the flags neq and ner and resets them through a chain: the constructor
 * calls arm, arm calls __init, and __init runs the base reset before clearing both flags. Copies
 * come from __getDeepCopy, which builds a fresh instance and fills it with __MOVE.
 */
using System.Resources;
using System.Windows.Forms;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols;
using PELTELOR.ElreVia.VisuGenerated;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
  public class Nep : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Mlh
  {
    public bool neq;
    public bool ner;

    public Nep(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
      : base(GlobalContext)
    {
      __GlobalContext context = (__GlobalContext)GlobalContext;
      // A new instance starts in the state __init sets up.
      arm(false, false, GlobalContext);
      return;
    }


    public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      base.__init(GlobalContext);
      __GlobalContext context = (__GlobalContext)GlobalContext;
      neq = false;
      ner = false;
      return;
    }


    public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext context = (__GlobalContext)GlobalContext;
      Nep copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Nep(GlobalContext);
      // The copy was already reset by its constructor, so __MOVE overwrites those values with this
      // instance's.
      copy.__MOVE(this, GlobalContext);
      return copy;
    }

    public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      // A non-Nep argument throws InvalidCastException here, and null throws when cs is read.
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Nep source = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Nep)obj;
      cs = source.cs;
      ipb = source.ipb;
      neq = source.neq;
      ner = source.ner;
      return;
    }

    public virtual bool arm(bool dbb, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      // dbb and baj are not used, and the result is always false.
      __init(GlobalContext);
      bool __RESULT = default(bool);
      return __RESULT;
    }
  }
}
