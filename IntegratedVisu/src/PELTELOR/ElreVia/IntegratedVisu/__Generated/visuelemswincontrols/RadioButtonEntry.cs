/*
 * Stores one radio-button entry's position, text and tooltip data and exposes them in three ways:
 * as typed fields, through the string-keyed SetValueGeneric and GetValueGeneric pair, and through
 * TranslateTexts. TranslateTexts copies ut.np and aey.agz into bwu and passes bwu to the
 * visualisation's translator together with the text and tooltip ids. GetText and GetTooltip read
 * bwu.Caption and bwu.Hint, so they return what the last TranslateTexts or __MOVE left there.
 * Construction runs arm, whose __init gives each nested member a new instance.
 */
#pragma warning disable 109
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{

  public class RadioButtonEntry : IGenericSetterProvider, IGenericGetterProvider
  {
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts bwu;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint gyn;
    public RadioButtonEntryTexts ut;
    public RadioButtonEntryTooltip aey;
    public Int16 may;

    public RadioButtonEntry(IGlobalContext GlobalContext)
    {
      __GlobalContext context = (__GlobalContext)GlobalContext;
      arm(false,false,GlobalContext);
    }
    public virtual void __init(IGlobalContext GlobalContext)   {
      __GlobalContext context = (__GlobalContext)GlobalContext;
      bwu = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts (GlobalContext);
      gyn = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint (GlobalContext);
      ut = new RadioButtonEntryTexts (GlobalContext);
      aey = new RadioButtonEntryTooltip (GlobalContext);
      may = (Int16)0;
    }
    public virtual object __getDeepCopy(IGlobalContext GlobalContext)   {
      __GlobalContext context = (__GlobalContext)GlobalContext;
      RadioButtonEntry copy = new RadioButtonEntry(GlobalContext);
      copy.__MOVE(this,GlobalContext);
      return copy;
    }
    public virtual void __MOVE(object obj, IGlobalContext GlobalContext)   {
      RadioButtonEntry source = (RadioButtonEntry)obj;
      // Each nested member is copied deeply, so a copied RadioButtonEntry can be changed without touching the
      // source's nested objects; char arrays inside them stay shared.
      bwu = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)source.bwu.__getDeepCopy(GlobalContext);
      gyn = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)source.gyn.__getDeepCopy(GlobalContext);
      ut = (RadioButtonEntryTexts)source.ut.__getDeepCopy(GlobalContext);
      aey = (RadioButtonEntryTooltip)source.aey.__getDeepCopy(GlobalContext);
      may = (Int16)source.may;
    }

    public void SetValueGeneric(string key, object value)
    {
      try
      {
        // Keys are compared after ToLowerInvariant, so "Position.IX" and "position.ix" select the
        // same field; a key that matches no branch is ignored without any message.
        string tempKey = key.ToLowerInvariant();
        if (tempKey.Equals("position.ix"))
        {
          // Convert.ToInt16 rounds non-integral numbers to the nearest even value (2.5 becomes 2,
          // 3.5 becomes 4) and throws for values outside -32768 to 32767. For example, 40000
          // raises OverflowException, which is caught below, and X keeps its old value.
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
          // The char array is stored as the same reference, not copied; a value of another type
          // throws InvalidCastException, which is handled below.
          ut.np = (char[])value;
        }
        else if (tempKey.Equals("texts.stextid"))
        {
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
        // Failures are printed to the console and never rethrown, so the caller gets no signal
        // that an assignment was rejected; a null key also ends up here, because ToLowerInvariant
        // runs inside the try.
        Console.WriteLine("Invalid assignment: key = " + key + ", value = " + value);
        Console.WriteLine(e.StackTrace);
      }
    }

    public object GetValueGeneric(string key)
    {
      object ret = null;
      // Unlike in SetValueGeneric, no try wraps this line, so a null key throws
      // NullReferenceException to the caller.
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
        ret = may;
      }
      // Numeric keys return a boxed Int16 and text keys return the stored char array or
      // __IecString itself, so writing into a returned array changes this entry; an unknown key
      // returns null.
      return ret;
    }
    public virtual bool arm(bool cyt, bool baj,IGlobalContext GlobalContext)   {
      __init(GlobalContext);
      bool ret = false;
      return ret;
    }
    public virtual void alb(IGlobalContext GlobalContext)   {
    }
    public virtual void TranslateTexts(IVisualisationIEC amm,IGlobalContext GlobalContext)   {
      __GlobalContext context = (__GlobalContext)GlobalContext;
      IVisuTextTranslator laf = null;
      laf = amm.GetTranslator(GlobalContext);
      // Caption and Hint are set to the untranslated arrays first, so if the translator writes
      // nothing into bwu, GetText and GetTooltip still return the raw text and tooltip.
      bwu.Caption = (char[]) ut.np;
      bwu.Hint = (char[]) aey.agz;
      // No dynamic texts are passed; the ids come from ut.irn and aey.max, which SetValueGeneric
      // stores as __IecString values.
      laf.GetLanguageText((IVisuStructElementTexts)bwu,(IVisuStructDynamicTexts)null,amm.GetNamespace(GlobalContext),((__IecString)ut.irn).value,((__IecString)aey.max).value,GlobalContext);
    }
    public virtual char[]  GetText(IGlobalContext GlobalContext)   {
      char[] ret = null;
      ret = (char[])bwu.Caption;
      return ret;
    }
    public virtual char[]  GetTooltip(IGlobalContext GlobalContext)   {
      char[] ret = null;
      ret = (char[])bwu.Hint;
      return ret;
    }
  }
}
