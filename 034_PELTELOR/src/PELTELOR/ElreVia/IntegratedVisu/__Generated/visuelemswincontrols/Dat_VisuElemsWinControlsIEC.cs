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

  public class Mar
  {
    public Mat mas;
    public Mar(IGlobalContext GlobalContext)
    {
      // The cast fails fast if GlobalContext isn't a __GlobalContext, even though context is
      // unused here.
      __GlobalContext context = (__GlobalContext)GlobalContext;
      // arm only runs __init and always returns false; constructing any of these types therefore
      // builds every member fresh.
      arm(false,false,GlobalContext);
    }
    public virtual void __init(IGlobalContext GlobalContext)   {
      __GlobalContext context = (__GlobalContext)GlobalContext;
      mas = new Mat (GlobalContext);
    }
    public virtual object __getDeepCopy(IGlobalContext GlobalContext)   {
      __GlobalContext context = (__GlobalContext)GlobalContext;
      Mar copy = new Mar(GlobalContext);
      // A copy is built fully initialised first and then overwritten by __MOVE, so __MOVE may rely
      // on all members being non-null.
      copy.__MOVE(this,GlobalContext);
      return copy;
    }
    public virtual void __MOVE(object obj, IGlobalContext GlobalContext)   {
      Mar source = (Mar)obj;
      mas = (Mat)source.mas.__getDeepCopy(GlobalContext);
    }
    public virtual bool arm(bool cyt, bool baj,IGlobalContext GlobalContext)   {
      __init(GlobalContext);
      bool ret = false;
      return ret;
    }
  }

  public class Mat
  {
    public Mau[] jci;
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
      jci = (Mau[])context.Visuelembase.Constants2.NullObject;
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
      // Only the array reference is taken, so a copy and its source share the same element array;
      // changing an element through one is seen through the other.
      jci = source.jci;
      jcj = (Int16)source.jcj;
    }
    public virtual bool arm(bool cyt, bool baj,IGlobalContext GlobalContext)   {
      __init(GlobalContext);
      bool ret = false;
      return ret;
    }
  }

  /// <summary>
  /// Holds one text-bearing control: position in gyn, raw text and tooltip in ut and aey, the
  /// translated result in bwu, and a pixel offset in may.
  /// </summary>
  public class Mau : IGenericSetterProvider, IGenericGetterProvider
  {
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Eg bwu;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint gyn;
    public Mav ut;
    public Maw aey;
    public Int16 may;

    public Mau(IGlobalContext GlobalContext)
    {
      __GlobalContext context = (__GlobalContext)GlobalContext;
      arm(false,false,GlobalContext);
    }
    public virtual void __init(IGlobalContext GlobalContext)   {
      __GlobalContext context = (__GlobalContext)GlobalContext;
      bwu = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Eg (GlobalContext);
      gyn = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint (GlobalContext);
      ut = new Mav (GlobalContext);
      aey = new Maw (GlobalContext);
      may = (Int16)0;
    }
    public virtual object __getDeepCopy(IGlobalContext GlobalContext)   {
      __GlobalContext context = (__GlobalContext)GlobalContext;
      Mau copy = new Mau(GlobalContext);
      copy.__MOVE(this,GlobalContext);
      return copy;
    }
    public virtual void __MOVE(object obj, IGlobalContext GlobalContext)   {
      Mau source = (Mau)obj;
      // Each nested member is copied deeply, so a copied Mau can be changed without touching the
      // source's nested objects; char arrays inside them stay shared.
      bwu = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Eg)source.bwu.__getDeepCopy(GlobalContext);
      gyn = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)source.gyn.__getDeepCopy(GlobalContext);
      ut = (Mav)source.ut.__getDeepCopy(GlobalContext);
      aey = (Maw)source.aey.__getDeepCopy(GlobalContext);
      may = (Int16)source.may;
    }

    public void SetValueGeneric(string key, object value)
    {
      try
      {
        // Keys match case-insensitively, so "Position.iX" and "position.ix" set the same field; an
        // unknown key is ignored without any message.
        string tempKey = key.ToLowerInvariant();
        if (tempKey.Equals("position.ix"))
        {
          // Convert.ToInt16 throws OverflowException for values outside -32768..32767 (e.g. 40000)
          // and rounds fractional values (2.5 gives 2); the catch below turns either into a
          // console message and the field keeps its old value.
          gyn.X = (Int16)Convert.ToInt16(value);
        }
        else if (tempKey.Equals("position.iy"))
        {
          gyn.Y = (Int16)Convert.ToInt16(value);
        }
        else if (tempKey.Equals("position.iwidth"))
        {
          gyn.Extra1 = (Int16)Convert.ToInt16(value);
        }
        else if (tempKey.Equals("position.iheight"))
        {
          gyn.Extra2 = (Int16)Convert.ToInt16(value);
        }
        else if (tempKey.Equals("position.m_iangle"))
        {
          gyn.Extra3 = (Int16)Convert.ToInt16(value);
        }
        else if (tempKey.Equals("texts.psttext"))
        {
          // The char array is stored as given, not copied; a value of another type fails the cast
          // and is only reported to the console.
          ut.np = (char[])value;
        }
        else if (tempKey.Equals("texts.stextid"))
        {
          // A null value makes (string)value null, which is passed on to the __IecString
          // constructor as it is.
          ut.irn = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value);
        }
        else if (tempKey.Equals("tooltip.psttooltip"))
        {
          aey.agz = (char[])value;
        }
        else if (tempKey.Equals("tooltip.stooltipid"))
        {
          aey.max = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value);
        }
        else if (tempKey.Equals("ipixeloffset"))
        {
          may = (Int16)Convert.ToInt16(value);
        }
      }
      catch(Exception e)
      {
        Console.WriteLine("Invalid assignment: key = " + key + ", value = " + value);
        Console.WriteLine(e.StackTrace);
      }
    }

    public object GetValueGeneric(string key)
    {
      object ret = null;
      // Unlike SetValueGeneric there is no try block: a null key throws to the caller here, and an
      // unknown key returns null.
      string tempKey = key.ToLowerInvariant();
      if (tempKey.Equals("position.ix"))
      {
        ret = gyn.X;
      }
      else if (tempKey.Equals("position.iy"))
      {
        ret = gyn.Y;
      }
      else if (tempKey.Equals("position.iwidth"))
      {
        ret = gyn.Extra1;
      }
      else if (tempKey.Equals("position.iheight"))
      {
        ret = gyn.Extra2;
      }
      else if (tempKey.Equals("position.m_iangle"))
      {
        ret = gyn.Extra3;
      }
      else if (tempKey.Equals("texts.psttext"))
      {
        ret = ut.np;
      }
      else if (tempKey.Equals("texts.stextid"))
      {
        ret = ut.irn;
      }
      else if (tempKey.Equals("tooltip.psttooltip"))
      {
        ret = aey.agz;
      }
      else if (tempKey.Equals("tooltip.stooltipid"))
      {
        ret = aey.max;
      }
      else if (tempKey.Equals("ipixeloffset"))
      {
        // Value types such as may come back boxed as Int16, so callers must unbox as Int16, not
        // int.
        ret = may;
      }
      return ret;
    }
    public virtual bool arm(bool cyt, bool baj,IGlobalContext GlobalContext)   {
      __init(GlobalContext);
      bool ret = false;
      return ret;
    }
    public virtual void alb(IGlobalContext GlobalContext)   {
    }
    public virtual void maz(IVisualisationIEC amm,IGlobalContext GlobalContext)   {
      __GlobalContext context = (__GlobalContext)GlobalContext;
      IVisuTextTranslator laf = null;
      laf = amm.GetTranslator(GlobalContext);
      // The raw text and tooltip buffers are handed to bwu first; the translator then works on
      // bwu, so GetText and GetTooltip return bwu's buffers, not ut or aey.
      bwu.np = (char[]) ut.np;
      bwu.agz = (char[]) aey.agz;
      // The text and tooltip ids are passed as plain strings; no dynamic texts are given, so the
      // null cast selects only the static lookup.
      laf.GetLanguageText((IVisuStructElementTexts)bwu,(IVisuStructDynamicTexts)null,amm.GetNamespace(GlobalContext),((__IecString)ut.irn).value,((__IecString)aey.max).value,GlobalContext);
    }
    public virtual char[]  GetText(IGlobalContext GlobalContext)   {
      char[] ret = null;
      ret = (char[])bwu.np;
      return ret;
    }
    public virtual char[]  GetTooltip(IGlobalContext GlobalContext)   {
      char[] ret = null;
      ret = (char[])bwu.agz;
      return ret;
    }
  }

  public class Mav
  {
    public char[] np;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString irn;
    public Mav(IGlobalContext GlobalContext)
    {
      __GlobalContext context = (__GlobalContext)GlobalContext;
      arm(false,false,GlobalContext);
    }
    public virtual void __init(IGlobalContext GlobalContext)   {
      __GlobalContext context = (__GlobalContext)GlobalContext;
      irn = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ();
    }
    public virtual object __getDeepCopy(IGlobalContext GlobalContext)   {
      __GlobalContext context = (__GlobalContext)GlobalContext;
      Mav copy = new Mav(GlobalContext);
      copy.__MOVE(this,GlobalContext);
      return copy;
    }
    public virtual void __MOVE(object obj, IGlobalContext GlobalContext)   {
      Mav source = (Mav)obj;
      // The char array is shared by reference, not cloned; text and tooltip buffers stay common to
      // the copy and its source.
      np = (char[])source.np;
      // irn is moved into the instance this object built in __init rather than replaced, so the
      // target keeps its own string object.
      irn.__MOVE((__IecString)source.irn);
    }
    public virtual bool arm(bool cyt, bool baj,IGlobalContext GlobalContext)   {
      __init(GlobalContext);
      bool ret = false;
      return ret;
    }
  }

  public class Maw
  {
    public char[] agz;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString max;
    public Maw(IGlobalContext GlobalContext)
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
      Maw copy = new Maw(GlobalContext);
      copy.__MOVE(this,GlobalContext);
      return copy;
    }
    public virtual void __MOVE(object obj, IGlobalContext GlobalContext)   {
      Maw source = (Maw)obj;
      agz = (char[])source.agz;
      max.__MOVE((__IecString)source.max);
    }
    public virtual bool arm(bool cyt, bool baj,IGlobalContext GlobalContext)   {
      __init(GlobalContext);
      bool ret = false;
      return ret;
    }
  }

}
#pragma warning restore 109
