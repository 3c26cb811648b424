/*
 * Holds a pair of short bounds, Lower and Upper, that default to 1 and 5. The constructor calls
 * Reset, which runs the virtual __init to write those defaults. __getDeepCopy builds a fresh
 * instance and then copies both bounds into it through __MOVE, so the copy does not share state
 * with the source.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems;
using PELTELOR.ElreVia.VisuGenerated;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
  public class RangeLimits
  {
    public short Lower;
    public short Upper;
    public RangeLimits( IGlobalContext GlobalContext)
    {
      __GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
      Reset(false, false, GlobalContext);
    }
    public virtual void __init( IGlobalContext GlobalContext)
    {
      __GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
      // Default range is 1..5; the constructor applies these values through Reset.
      Lower = 1;
      Upper = 5;
    }
    public virtual object __getDeepCopy( IGlobalContext GlobalContext)
    {
      __GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
      RangeLimits __deepCopy = new RangeLimits(GlobalContext);
      __deepCopy.__MOVE(this, GlobalContext);
      return __deepCopy;
    }
    public virtual void __MOVE(object obj,  IGlobalContext GlobalContext)
    {
      RangeLimits __instance = (RangeLimits) obj;
      Lower = (short) __instance.Lower;
      Upper = (short) __instance.Upper;
      return;
    }
    /// <summary>
    /// Ignores retain and copy and always writes the defaults again through __init, so calling it
    /// on a used instance drops any bounds set since. The result is always false.
    /// </summary>
    public virtual bool Reset(bool retain, bool copy,  IGlobalContext GlobalContext)
    {
      __init(GlobalContext);
      bool ext = (bool) false;
      return (bool) ext;
    }
  }
}
