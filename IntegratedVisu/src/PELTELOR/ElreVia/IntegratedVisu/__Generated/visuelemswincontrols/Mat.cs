/*
 * Holds a RadioButtonEntry array, jci, and an Int16, jcj, for which the shown code sets no
 * meaning. The constructor runs arm, which runs __init to reset both fields. __getDeepCopy builds
 * a fresh Mat and then overwrites its fields through __MOVE.
 */
#pragma warning disable 109
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{

  public class Mat
  {
    public RadioButtonEntry[] jci;
    public Int16 jcj;
    public Mat(IGlobalContext GlobalContext)
    {
      __GlobalContext context = (__GlobalContext)GlobalContext;
      arm(false,false,GlobalContext);
    }
    public virtual void __init(IGlobalContext GlobalContext)   {
      __GlobalContext context = (__GlobalContext)GlobalContext;
      // jci starts as the array held in context.Visuelembase.Constants2.NullObject, so every new Mat shares that
      // same array.
      jci = (RadioButtonEntry[])context.Visuelembase.Constants2.NullObject;
      jcj = 0;
    }
    public virtual object __getDeepCopy(IGlobalContext GlobalContext)   {
      __GlobalContext context = (__GlobalContext)GlobalContext;
      Mat copy = new Mat(GlobalContext);
      copy.__MOVE(this,GlobalContext);
      return copy;
    }
    public virtual void __MOVE(object obj, IGlobalContext GlobalContext)   {
      Mat source = (Mat)obj;
      // Only the array reference is taken, so a copy and its source share one jci array, and an
      // element written through either shows in both.
      jci = source.jci;
      jcj = (Int16)source.jcj;
    }
    public virtual bool arm(bool cyt, bool baj,IGlobalContext GlobalContext)   {
      __init(GlobalContext);
      bool ret = false;
      return ret;
    }
  }
}
