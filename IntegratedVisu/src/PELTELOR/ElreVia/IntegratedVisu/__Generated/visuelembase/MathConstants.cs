/*
 * Holds a float Pi set in the constructor, where the casts around the literal change nothing.
 * __Init stores nothing and only casts the context.
 */
using System;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
public class MathConstants
{
  public float Pi;

  public MathConstants(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    Pi = (float)((float)(3.1415927f));
  }

  public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

  }

}
}
