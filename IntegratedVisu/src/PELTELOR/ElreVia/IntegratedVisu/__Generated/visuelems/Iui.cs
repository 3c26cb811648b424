/*
 * Holds an array of visual elements, a short array and a short counter, all reset to null or zero
 * on construction through arm and __init. Copying creates a fresh instance and then overwrites its
 * fields from the source with __MOVE.
 */
using System;
using System.Windows.Forms;


using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
  public class Iui
  {
    public IVisualElementIEC[] ahx;
    public short[] iuj;
    public short wn;
    public Iui(IGlobalContext GlobalContext)
    {
      __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
      // Field initialisation runs through arm, which calls __init.
      arm(false, false, GlobalContext);
    }

    public virtual void __init(IGlobalContext GlobalContext)
    {
      __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
      this.ahx = null;
      this.iuj = null;
      this.wn = ((Int16)0);
    }

    public virtual object __getDeepCopy(IGlobalContext GlobalContext)
    {
      __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
      // The constructor has already reset the new instance's fields, and __MOVE then replaces
      // them.
      Iui __0copiedObject = new Iui(GlobalContext);
      __0copiedObject.__MOVE(this, GlobalContext);
      return __0copiedObject;
    }

    public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
    {
      Iui __source = (Iui) obj;
      // Only array references are assigned, so the copy and its source share the same ahx and iuj
      // arrays.
      ahx = __source.ahx;
      iuj = __source.iuj;
      wn = __source.wn;
    }

    /// <summary>
    /// Ignores dbd and baj, resets every field through __init and always returns false.
    /// </summary>
    public virtual System.Boolean arm(System.Boolean dbd, System.Boolean baj, IGlobalContext GlobalContext)
    {
      __init(GlobalContext);
      System.Boolean __return = ((Boolean)false);
      return __return;
    }
  }

}
