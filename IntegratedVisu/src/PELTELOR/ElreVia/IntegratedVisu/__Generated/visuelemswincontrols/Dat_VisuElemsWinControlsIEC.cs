/*
 * Two classes hold only Int16 constants with values 0 and 1, and two classes pair a char array
 * with an __IecString. Each of the two data classes builds itself through arm, which calls __init
 * to create the string object. __getDeepCopy then relies on that object existing, because __MOVE
 * copies into it rather than replacing it.
 */
#pragma warning disable 109
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
  public class Lzl
  {
    public const Int16 Lzm=0;
    public const Int16 ims=1;
    public Lzl()
    {
    }
  }

  public class Man
  {
    public const Int16 Mao=0;
    public const Int16 Map=1;
    public Man()
    {
    }
  }

  public class RadioButtonEntryTexts
  {
    public char[] np;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString irn;
    public RadioButtonEntryTexts(IGlobalContext GlobalContext)
    {
      __GlobalContext context = (__GlobalContext)GlobalContext;
      // Both flags are passed as false. arm ignores them, so what matters is that __init runs and
      // irn is non-null before any __MOVE.
      arm(false,false,GlobalContext);
    }
    public virtual void __init(IGlobalContext GlobalContext)   {
      __GlobalContext context = (__GlobalContext)GlobalContext;
      irn = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ();
    }
    public virtual object __getDeepCopy(IGlobalContext GlobalContext)   {
      __GlobalContext context = (__GlobalContext)GlobalContext;
      // The new instance already owns its own irn from the constructor. Only the string ends up as
      // a separate object; np stays shared with the source.
      RadioButtonEntryTexts copy = new RadioButtonEntryTexts(GlobalContext);
      copy.__MOVE(this,GlobalContext);
      return copy;
    }
    public virtual void __MOVE(object obj, IGlobalContext GlobalContext)   {
      RadioButtonEntryTexts source = (RadioButtonEntryTexts)obj;
      // The char array is shared by reference, not cloned; text and tooltip buffers stay common to
      // the copy and its source.
      np = (char[])source.np;
      // irn is moved into the instance this object built in __init rather than replaced, so the
      // target keeps its own string object.
      irn.__MOVE((__IecString)source.irn);
    }
    /// <summary>
    /// Both flags are unused, and the result is always false. Calling arm on a live object swaps
    /// irn for a new __IecString while leaving np as it is.
    /// </summary>
    public virtual bool arm(bool cyt, bool baj,IGlobalContext GlobalContext)   {
      __init(GlobalContext);
      bool ret = false;
      return ret;
    }
  }

  public class RadioButtonEntryTooltip
  {
    public char[] agz;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString max;
    public RadioButtonEntryTooltip(IGlobalContext GlobalContext)
    {
      __GlobalContext context = (__GlobalContext)GlobalContext;
      arm(false,false,GlobalContext);
    }
    public virtual void __init(IGlobalContext GlobalContext)   {
      __GlobalContext context = (__GlobalContext)GlobalContext;
      max = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ();
    }
    public virtual object __getDeepCopy(IGlobalContext GlobalContext)   {
      __GlobalContext context = (__GlobalContext)GlobalContext;
      // The constructor creates max first, so the following __MOVE has a target to copy into.
      RadioButtonEntryTooltip copy = new RadioButtonEntryTooltip(GlobalContext);
      copy.__MOVE(this,GlobalContext);
      return copy;
    }
    public virtual void __MOVE(object obj, IGlobalContext GlobalContext)   {
      RadioButtonEntryTooltip source = (RadioButtonEntryTooltip)obj;
      // As in the texts class, the array reference is shared with the source, not cloned.
      agz = (char[])source.agz;
      max.__MOVE((__IecString)source.max);
    }
    /// <summary>
    /// As in the texts class, this replaces max with a new string, keeps agz as it is, and returns
    /// false.
    /// </summary>
    public virtual bool arm(bool cyt, bool baj,IGlobalContext GlobalContext)   {
      __init(GlobalContext);
      bool ret = false;
      return ret;
    }
  }

}
#pragma warning restore 109
