/*
 * Wraps a single Mat in mas. Construction runs arm, which ignores both flags, runs __init to give
 * mas a new Mat, and returns false. __getDeepCopy builds a new Mar, and __MOVE then replaces its
 * Mat with the result of the source Mat's own __getDeepCopy.
 */
#pragma warning disable 109
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{

  public class Mar
  {
    public Mat mas;
    public Mar(IGlobalContext GlobalContext)
    {
      __GlobalContext context = (__GlobalContext)GlobalContext;
      arm(false,false,GlobalContext);
    }
    public virtual void __init(IGlobalContext GlobalContext)   {
      __GlobalContext context = (__GlobalContext)GlobalContext;
      mas = new Mat (GlobalContext);
    }
    public virtual object __getDeepCopy(IGlobalContext GlobalContext)   {
      __GlobalContext context = (__GlobalContext)GlobalContext;
      Mar copy = new Mar(GlobalContext);
      copy.__MOVE(this,GlobalContext);
      return copy;
    }
    public virtual void __MOVE(object obj, IGlobalContext GlobalContext)   {
      Mar source = (Mar)obj;
      // If source.mas is null, this line throws NullReferenceException. The Mat created by the
      // copy's constructor is discarded here.
      mas = (Mat)source.mas.__getDeepCopy(GlobalContext);
    }
    public virtual bool arm(bool cyt, bool baj,IGlobalContext GlobalContext)   {
      __init(GlobalContext);
      bool ret = false;
      return ret;
    }
  }
}
