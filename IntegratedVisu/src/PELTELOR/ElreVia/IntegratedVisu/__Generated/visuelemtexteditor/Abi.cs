/*
 * Holds a set of 32-bit color values in long fields, plus a FilledColorScheme whose SecondaryColor
 * carries one more of them. Construction runs arm, which runs __init to zero every long and create
 * a fresh scheme. Initialize then fills the values from style lookups, fixed literals and
 * constants, and passes the frame color through a CounterSample helper to derive two more. Each
 * getter returns one field masked to its low 32 bits, and gek hands out an independent copy of the
 * scheme. Copies are made by constructing a zeroed instance and overwriting it with __MOVE.
 */
using System;
using System.Text;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuGenerated;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{
  public class Abi
  {
    /// <summary>
    /// Calling arm here means a new instance already has zeroed fields and its own scheme object
    /// before any other method runs; arm does not read the two false flags.
    /// </summary>
    public Abi(IGlobalContext GlobalContext)
    {
      __GlobalContext __UseContext = (__GlobalContext) GlobalContext;
      this.arm(false, false, GlobalContext);
    }

    /// <summary>
    /// Resets every long field to zero and replaces gdr with a new scheme, so a scheme reached
    /// earlier through gdr is no longer the one held here.
    /// </summary>
    public virtual void __init(IGlobalContext GlobalContext)
    {
      __GlobalContext __UseContext = (__GlobalContext) GlobalContext;
      this.gdq = (long) 0;
      this.gdr = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
      this.gds = (long) 0;
      this.gdt = (long) 0;
      this.gdu = (long) 0;
      this.gdv = (long) 0;
      this.gdw = (long) 0;
      this.gdx = (long) 0;
      this.fbk = (long) 0;
      this.drd = (long) 0;
      this.fbl = (long) 0;
      this.fbm = (long) 0;
    }

    public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
    {
      __GlobalContext __UseContext = (__GlobalContext) GlobalContext;
      // The constructor zeroes the new instance first, then __MOVE overwrites every field, so the
      // result matches this instance without sharing its scheme object.
      Abi temp = new Abi(GlobalContext);
      temp.__MOVE(this, GlobalContext);
      return temp;
    }

    public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
    {
      // The cast throws InvalidCastException when obj is not an Abi, and a null obj fails on the
      // first field read.
      Abi source = (Abi) obj;
      this.gdq = source.gdq;
      // gdr is deep-copied rather than assigned, so later edits to the source's scheme do not show
      // up here; the other fields are plain values.
      this.gdr = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme) source.gdr.__getDeepCopy(GlobalContext);
      this.gds = source.gds;
      this.gdt = source.gdt;
      this.gdu = source.gdu;
      this.gdv = source.gdv;
      this.gdw = source.gdw;
      this.gdx = source.gdx;
      this.fbk = source.fbk;
      this.drd = source.drd;
      this.fbl = source.fbl;
      this.fbm = source.fbm;
    }

    /// <summary>
    /// Both flags are ignored: the call always reinitializes through __init and always returns
    /// false.
    /// </summary>
    public virtual bool arm(bool bgo, bool baj, IGlobalContext GlobalContext)
    {
      __init(GlobalContext);
      bool returnValue = (bool) false;
      return returnValue;
    }

    /// <summary>
    /// Returns a deep copy of a deep copy of gdr, so callers may change the result freely without
    /// touching the scheme stored here; the two objects allocated up front are replaced before
    /// return.
    /// </summary>
    public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme gek(IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme returnValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(
        GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme tempxEA = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme
        (GlobalContext);
      tempxEA = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme) this.gdr.__getDeepCopy(GlobalContext);
      returnValue = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme) tempxEA.__getDeepCopy(GlobalContext);
      return returnValue;
    }

    /// <summary>
    /// This getter and the ones below each mask one field to its low 32 bits, so a stored
    /// 4294967301 comes back as 5 and a stored -1 comes back as 4294967295. gel returns fbl, which
    /// Initialize takes from the helper's ResultHigh.
    /// </summary>
    public virtual long gel(IGlobalContext GlobalContext)
    {
      long returnValue = (long) 0;
      long tempxLONG = (long) 0;
      tempxLONG = this.fbl & (long) 4294967295L;
      returnValue = tempxLONG & (long) 4294967295L;
      return returnValue;
    }

    /// <summary>
    /// Returns gdq, the first color Initialize looks up.
    /// </summary>
    public virtual long gem(IGlobalContext GlobalContext)
    {
      long returnValue = (long) 0;
      long tempxLONG = (long) 0;
      tempxLONG = this.gdq & (long) 4294967295L;
      returnValue = tempxLONG & (long) 4294967295L;
      return returnValue;
    }

    /// <summary>
    /// Returns gdx, a fixed literal set in Initialize rather than a style lookup.
    /// </summary>
    public virtual long gen(IGlobalContext GlobalContext)
    {
      long returnValue = (long) 0;
      long tempxLONG = (long) 0;
      tempxLONG = this.gdx & (long) 4294967295L;
      returnValue = tempxLONG & (long) 4294967295L;
      return returnValue;
    }

    /// <summary>
    /// Returns gdw, also a fixed literal from Initialize.
    /// </summary>
    public virtual long geo(IGlobalContext GlobalContext)
    {
      long returnValue = (long) 0;
      long tempxLONG = (long) 0;
      tempxLONG = this.gdw & (long) 4294967295L;
      returnValue = tempxLONG & (long) 4294967295L;
      return returnValue;
    }

    /// <summary>
    /// Returns gds, the Element-Selection-Background-Color lookup.
    /// </summary>
    public virtual long gep(IGlobalContext GlobalContext)
    {
      long returnValue = (long) 0;
      long tempxLONG = (long) 0;
      tempxLONG = this.gds & (long) 4294967295L;
      returnValue = tempxLONG & (long) 4294967295L;
      return returnValue;
    }

    /// <summary>
    /// Returns fbk, the Element-Frame-Color lookup that also feeds the helper.
    /// </summary>
    public virtual long geq(IGlobalContext GlobalContext)
    {
      long returnValue = (long) 0;
      long tempxLONG = (long) 0;
      tempxLONG = this.fbk & (long) 4294967295L;
      returnValue = tempxLONG & (long) 4294967295L;
      return returnValue;
    }

    /// <summary>
    /// Returns gdv, taken from the ColorArgbRed constant.
    /// </summary>
    public virtual long ger(IGlobalContext GlobalContext)
    {
      long returnValue = (long) 0;
      long tempxLONG = (long) 0;
      tempxLONG = this.gdv & (long) 4294967295L;
      returnValue = tempxLONG & (long) 4294967295L;
      return returnValue;
    }

    /// <summary>
    /// Fills the colors in a fixed order and expects gdr to exist already, which the constructor or
    /// __init provides. Each GetColor call takes a style key and a default, and its result is
    /// masked to 32 bits before it is stored. fbk must be stored before the helper runs, because
    /// drd and fbl are both derived from it.
    /// </summary>
    public virtual void Initialize(IGlobalContext GlobalContext)
    {
      __GlobalContext __UseContext = (__GlobalContext) GlobalContext;
      long tempxLONG = (long) 0;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CounterSample tempstVisuHelper = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CounterSample
        (GlobalContext);
      long tempxColorRef = (long) 0;
      long fentempgetColor0x = (long) 0;
      long tempxLONG1 = (long) 0;
      // tempxColorRef goes into every GetColor call through a fresh LongWrapper and is read back
      // afterwards, so whatever one call writes into the wrapper becomes the starting value for
      // the next; nothing else reads it.
      LongWrapper tempxref = new LongWrapper();
      tempxref.value = tempxColorRef;
      // The key here comes from dkt.GetString() instead of a literal, and its default is the same
      // one used for Element-Background-Color below.
      fentempgetColor0x = __UseContext.Visuelembase.Commands.Style.GetColor(
        __UseContext.Visuelems.Rb.dkt.GetString(), 13947080L, tempxref, GlobalContext);
      tempxColorRef = tempxref.value;
      tempxLONG1 = fentempgetColor0x & (long) 4294967295L;
      this.gdq = tempxLONG1 & (long) 4294967295L;
      long fentempgetColor0x1 = (long) 0;
      long tempxLONG2 = (long) 0;
      LongWrapper tempxref1 = new LongWrapper();
      tempxref1.value = tempxColorRef;
      fentempgetColor0x1 = __UseContext.Visuelembase.Commands.Style.GetColor("Element-Fill-Color",
        16777215L, tempxref1, GlobalContext);
      tempxColorRef = tempxref1.value;
      tempxLONG2 = fentempgetColor0x1 & (long) 4294967295L;
      this.gdu = tempxLONG2 & (long) 4294967295L;
      long fentempgetColor0x2 = (long) 0;
      long tempxLONG3 = (long) 0;
      LongWrapper tempxref2 = new LongWrapper();
      tempxref2.value = tempxColorRef;
      fentempgetColor0x2 = __UseContext.Visuelembase.Commands.Style.GetColor(
        "Element-Background-Color", 13947080L, tempxref2, GlobalContext);
      tempxColorRef = tempxref2.value;
      tempxLONG3 = fentempgetColor0x2 & (long) 4294967295L;
      tempxLONG = tempxLONG3 & (long) 4294967295L;
      // This lookup lands in the scheme's SecondaryColor instead of a field of its own, so it is
      // reachable only through gdr or gek.
      this.gdr.SecondaryColor = tempxLONG & (long) 4294967295L;
      long fentempgetColor0x3 = (long) 0;
      long tempxLONG4 = (long) 0;
      LongWrapper tempxref3 = new LongWrapper();
      tempxref3.value = tempxColorRef;
      fentempgetColor0x3 = __UseContext.Visuelembase.Commands.Style.GetColor(
        "Element-Selection-Background-Color", 664682L, tempxref3, GlobalContext);
      tempxColorRef = tempxref3.value;
      tempxLONG4 = fentempgetColor0x3 & (long) 4294967295L;
      this.gds = tempxLONG4 & (long) 4294967295L;
      long fentempgetColor0x4 = (long) 0;
      long tempxLONG5 = (long) 0;
      LongWrapper tempxref4 = new LongWrapper();
      tempxref4.value = tempxColorRef;
      fentempgetColor0x4 = __UseContext.Visuelembase.Commands.Style.GetColor(
        "Element-Selection-Font-Color", 4294967295L, tempxref4, GlobalContext);
      tempxColorRef = tempxref4.value;
      tempxLONG5 = fentempgetColor0x4 & (long) 4294967295L;
      this.gdt = tempxLONG5 & (long) 4294967295L;
      // gdw and gdx are fixed literals, so style settings never change them; gdv and fbm likewise
      // come straight from constants.
      this.gdw = (long) 4292137160L;
      this.gdx = (long) 4286611584L;
      this.gdv = __UseContext.Visuelembase.Constants2.ColorArgbRed & (long) 4294967295L;
      long fentempgetColor0x5 = (long) 0;
      long tempxLONG6 = (long) 0;
      LongWrapper tempxref5 = new LongWrapper();
      tempxref5.value = tempxColorRef;
      // Unlike the other lookups, this one's default is a named constant, ColorArgbGray.
      fentempgetColor0x5 = __UseContext.Visuelembase.Commands.Style.GetColor("Element-Frame-Color",
        __UseContext.Visuelembase.Constants2.ColorArgbGray, tempxref5, GlobalContext);
      tempxColorRef = tempxref5.value;
      tempxLONG6 = fentempgetColor0x5 & (long) 4294967295L;
      this.fbk = tempxLONG6 & (long) 4294967295L;
      // The helper is loaded with the frame color and updated; its high result goes to fbl and its
      // low result to drd, which gel and get return.
      tempstVisuHelper.BaseValue = this.fbk;
      tempstVisuHelper.Update(GlobalContext);
      long tempxLONG7 = (long) 0;
      long tempxLONG8 = (long) 0;
      tempxLONG7 = tempstVisuHelper.ResultHigh;
      tempxLONG8 = tempstVisuHelper.ResultLow;
      this.drd = tempxLONG8 & (long) 4294967295L;
      this.fbl = tempxLONG7 & (long) 4294967295L;
      this.fbm = __UseContext.Visuelembase.Constants2.ColorWhite & (long) 4294967295L;
    }

    /// <summary>
    /// Returns drd, the helper's ResultLow from Initialize.
    /// </summary>
    public virtual long get(IGlobalContext GlobalContext)
    {
      long returnValue = (long) 0;
      long tempxLONG = (long) 0;
      tempxLONG = this.drd & (long) 4294967295L;
      returnValue = tempxLONG & (long) 4294967295L;
      return returnValue;
    }

    /// <summary>
    /// Returns gdt, the Element-Selection-Font-Color lookup.
    /// </summary>
    public virtual long geu(IGlobalContext GlobalContext)
    {
      long returnValue = (long) 0;
      long tempxLONG = (long) 0;
      tempxLONG = this.gdt & (long) 4294967295L;
      returnValue = tempxLONG & (long) 4294967295L;
      return returnValue;
    }

    public virtual void alb(IGlobalContext GlobalContext)
    {
    }

    /// <summary>
    /// Returns fbm, taken from the ColorWhite constant.
    /// </summary>
    public virtual long gev(IGlobalContext GlobalContext)
    {
      long returnValue = (long) 0;
      long tempxLONG = (long) 0;
      tempxLONG = this.fbm & (long) 4294967295L;
      returnValue = tempxLONG & (long) 4294967295L;
      return returnValue;
    }

    /// <summary>
    /// Returns gdu, the Element-Fill-Color lookup.
    /// </summary>
    public virtual long gew(IGlobalContext GlobalContext)
    {
      long returnValue = (long) 0;
      long tempxLONG = (long) 0;
      tempxLONG = this.gdu & (long) 4294967295L;
      returnValue = tempxLONG & (long) 4294967295L;
      return returnValue;
    }

    public long gdq;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme gdr;
    public long gds;
    public long gdt;
    public long gdu;
    public long gdv;
    public long gdw;
    public long gdx;
    public long fbk;
    public long drd;
    public long fbl;
    public long fbm;
  }
}
