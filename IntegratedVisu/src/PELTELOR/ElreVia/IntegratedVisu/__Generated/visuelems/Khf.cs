/*
 * Keeps an element array, two short arrays and two short values, all cleared to null or zero by
 * __init. Construction runs arm, which only clears them and returns false.
 */
using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
public class Khf
  {
public IVisualElementIEC[] ahx;
public short[] khg;
public short wn;
public short[] khh;
public short khi;
public Khf(IGlobalContext GlobalContext)
    {
__GlobalContext	__context = (__GlobalContext)GlobalContext;
      arm(false, false, GlobalContext);
    }
public virtual void __init(IGlobalContext GlobalContext)
    {
__GlobalContext	__context = (__GlobalContext)GlobalContext;
      ahx = null;
      khg = null;
      wn = ((short)0);
      khh = null;
      khi = ((short)0);
    }
public virtual object __getDeepCopy(IGlobalContext GlobalContext)
    {
__GlobalContext	__context = (__GlobalContext)GlobalContext;
      // The new instance is already cleared by its constructor; __MOVE then overwrites its fields
      // with array references, so the copy shares its arrays with this object.
      Khf	__targetVar = new Khf(GlobalContext); __targetVar.__MOVE(this, GlobalContext); return __targetVar;
    }
public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
    {
      // The cast throws InvalidCastException if obj is not a Khf.
      Khf	p = (Khf) obj;
      ahx = p.ahx;
      khg = p.khg;
      wn = p.wn;
      khh = p.khh;
      khi = p.khi;
}
public virtual bool arm(Boolean dne, Boolean baj, IGlobalContext GlobalContext)
{
  __init(GlobalContext); bool	renamed_Result = false;

  return renamed_Result;
}
    }
}
