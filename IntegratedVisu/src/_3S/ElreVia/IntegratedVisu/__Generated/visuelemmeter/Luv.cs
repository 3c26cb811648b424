/*
 * A visualization element that extends Lux with a Mfc member (ltm) and an Ai reference (izi).
 * Construction runs arm, which calls __init to build a fresh ltm and clear izi. __getDeepCopy
 * creates a new instance and fills it through __MOVE, which copies every inherited and own field.
 * cs and lof fold izi's checksum into the base result whenever izi is not the E.yd object, and
 * Update hands jaw to izi for processing. log, lra and mes pick their results by comparing
 * ltm.ltv.lto with the Lua.luc and Lua.lud values.
 */
using System;
using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelembase;
using _3S.ElreVia.VisuGenerated;
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{
  public class Luv : Lux
  {
    /// <summary>
    /// Recreated by __init and deep-copied by __MOVE; lpl, lra, log and mes all read their results
    /// from it.
    /// </summary>
    public Mfc ltm;
    /// <summary>
    /// Assigned directly in __MOVE, so a copy and its source share the same object.
    /// </summary>
    public Ai izi;
    public Luv(IGlobalContext GlobalContext)
      : base(GlobalContext)
    {
      __GlobalContext GlobalContext1 = (__GlobalContext) GlobalContext;
      // arm ignores both flags and only calls __init, so the new element is initialised after the
      // base constructor has finished.
      this.arm(false, false, GlobalContext);
    }

    public override void __init(IGlobalContext GlobalContext)
    {
      // The base part is initialised first, so inherited fields exist before ltm is created.
      base.__init(GlobalContext);
      __GlobalContext GlobalContext1 = (__GlobalContext) GlobalContext;
      this.ltm = new Mfc(GlobalContext);
      this.izi = (Ai) null;
    }

    public override object __getDeepCopy(IGlobalContext GlobalContext)
    {
      __GlobalContext GlobalContext1 = (__GlobalContext) GlobalContext;
      // The new instance is already initialised by its constructor, and __MOVE then overwrites its
      // fields with this element's values.
      Luv luv = new Luv(GlobalContext);
      luv.__MOVE((object) this, GlobalContext);
      return (object) luv;
    }

    public override void __MOVE(object obj, IGlobalContext GlobalContext)
    {
      // obj must be a Luv, or the cast throws InvalidCastException.
      Luv luv = (Luv) obj;
      // Object fields go through __getDeepCopy so the copy gets its own instances, while directly
      // assigned fields keep the source's values or references.
      this.jaw = (Ef) luv.jaw.__getDeepCopy(GlobalContext);
      this.axi = luv.axi;
      this.amh = (Eo) luv.amh.__getDeepCopy(GlobalContext);
      this.luy = (Ea) luv.luy.__getDeepCopy(GlobalContext);
      this.luz = (Ed) luv.luz.__getDeepCopy(GlobalContext);
      this.lva = (Ed) luv.lva.__getDeepCopy(GlobalContext);
      this.lvb = (Ed) luv.lvb.__getDeepCopy(GlobalContext);
      this.lvc = (Ea) luv.lvc.__getDeepCopy(GlobalContext);
      // lis, lit, lkg and lye are filled in place through their own __MOVE instead of being
      // replaced.
      this.lis.__MOVE(luv.lis);
      this.lit.__MOVE(luv.lit);
      this.liu = (Eg) luv.liu.__getDeepCopy(GlobalContext);
      this.liv = (Eg) luv.liv.__getDeepCopy(GlobalContext);
      this.lvd = (float) luv.lvd;
      this.lve = (float) luv.lve;
      this.lvf = (float) luv.lvf;
      this.lje = luv.lje;
      this.lvg = luv.lvg;
      this.lvh = (float) luv.lvh;
      this.lvi = (float) luv.lvi;
      this.lvj = (float) luv.lvj;
      this.lvk = (Iqf) luv.lvk.__getDeepCopy(GlobalContext);
      this.lvl = luv.lvl;
      this.lvm = luv.lvm;
      this.lvn = (Ipx) luv.lvn.__getDeepCopy(GlobalContext);
      this.lvo = (Lvp) luv.lvo.__getDeepCopy(GlobalContext);
      this.lxc = (Lvp) luv.lxc.__getDeepCopy(GlobalContext);
      this.lxd = luv.lxd;
      this.aph = (En) luv.aph.__getDeepCopy(GlobalContext);
      this.lxe = (Cdm) luv.lxe.__getDeepCopy(GlobalContext);
      this.lxf = luv.lxf;
      this.ami = luv.ami;
      this.lxg = (Em) luv.lxg.__getDeepCopy(GlobalContext);
      this.lkg.__MOVE(luv.lkg);
      this.lxh = (Lxi) luv.lxh.__getDeepCopy(GlobalContext);
      this.lkb = (Ap) luv.lkb.__getDeepCopy(GlobalContext);
      this.amj = luv.amj;
      this.amm = luv.amm;
      this.amn = luv.amn;
      this.lxt = luv.lxt;
      this.lxu = luv.lxu;
      this.lxv = (cmpvisuhandler.Fe) luv.lxv.__getDeepCopy(GlobalContext);
      this.lxw = (cmpvisuhandler.Fe) luv.lxw.__getDeepCopy(GlobalContext);
      this.lxx = luv.lxx;
      this.lxy = luv.lxy;
      this.lxz = luv.lxz;
      this.lya = (Em) luv.lya.__getDeepCopy(GlobalContext);
      this.lyb = (Em) luv.lyb.__getDeepCopy(GlobalContext);
      this.lyc = luv.lyc;
      this.ljz = luv.ljz;
      this.lyd = luv.lyd;
      this.lye.__MOVE(luv.lye);
      this.lyf = luv.lyf;
      this.lki = luv.lki;
      this.lkp = luv.lkp;
      this.lyg = (float) luv.lyg;
      this.jvl = (float) luv.jvl;
      this.lyh = luv.lyh;
      this.lyi = luv.lyi;
      this.amo = luv.amo;
      this.lkq = (Kbd) luv.lkq.__getDeepCopy(GlobalContext);
      this.lkr = luv.lkr;
      this.lks = (Kbd) luv.lks.__getDeepCopy(GlobalContext);
      this.lkt = luv.lkt;
      this.lku = (Kbd) luv.lku.__getDeepCopy(GlobalContext);
      this.lkv = luv.lkv;
      this.kfb = luv.kfb;
      // The elements are copied into this instance's existing lgv array rather than replacing the
      // array.
      __Predefined.__ArrayCopy.__MOVE((System.Array) luv.lgv, (System.Array) this.lgv, GlobalContext);
      this.afi = (short) luv.afi;
      this.amg = (Eo) luv.amg.__getDeepCopy(GlobalContext);
      this.llt = (Lyx) luv.llt.__getDeepCopy(GlobalContext);
      this.lmb = (Lmc) luv.lmb.__getDeepCopy(GlobalContext);
      this.kxh = (Lzg) luv.kxh.__getDeepCopy(GlobalContext);
      this.ltm = (Mfc) luv.ltm.__getDeepCopy(GlobalContext);
      this.izi = luv.izi;
    }

    /// <summary>
    /// Resets the element through __init and returns false whatever dqc and baj are.
    /// </summary>
    public override bool arm(bool dqc, bool baj, IGlobalContext GlobalContext)
    {
      this.__init(GlobalContext);
      bool flag = false;
      return flag;
    }

    public override Int64 cs(IGlobalContext GlobalContext)
    {
      __GlobalContext GlobalContext1 = (__GlobalContext) GlobalContext;
      Int64 int64 = 0;
      // Keeps only the low 32 bits of the base checksum; for example, 0x100000005 becomes 5.
      int64 = (Int64) ((ulong) base.cs(GlobalContext) & (ulong) uint.MaxValue);
      // izi's checksum is added only when izi is not the E.yd object, and the sum is masked to 32
      // bits again.
      if (((object) this.izi != GlobalContext1.Visuelembase.E.yd))
        int64 = (Int64) ((ulong) GlobalContext1.Visuelembase.VisuFctAddChecksum(int64, this.izi.cs(GlobalContext), GlobalContext) & (ulong) uint.MaxValue);
      return int64;
    }

    public override bool Update(IGlobalContext GlobalContext)
    {
      __GlobalContext GlobalContext1 = (__GlobalContext) GlobalContext;
      bool flag = false;
      IVisuTextTranslator visuTextTranslator = (IVisuTextTranslator) null;
      char[] chArray = (char[]) null;
      Bf bf1 = (Bf) null;
      Bg bg = (Bg) null;
      Iqf iqf1 = new Iqf(GlobalContext);
      Int16 int16_1 = 0;
      Int16 int16_2 = 0;
      Int16 int16_3 = 0;
      Int16 int16_4 = (Int16) ((int) this.lmb.lmn / 2);
      Int16 int16_5 = (Int16) ((int) this.lmb.lmo / 2);
      Em em = new Em(GlobalContext);
      float num1 = 0.0f;
      Int16 int16_6 = 0;
      // The base update runs before izi is given the current jaw.
      base.Update(GlobalContext);
      // The non-short-circuit & evaluates lpy even when the izi test is already false.
      if (((object) this.izi != GlobalContext1.Visuelembase.E.yd) & this.lpy(GlobalContext))
      {
        // lki.lko takes jaw.ue before izi can change jaw.
        this.lki.lko = this.jaw.ue;
        // izi works on the element's own jaw object, and after alb the element takes a deep copy
        // of izi.ek, so the two do not keep sharing the result.
        this.izi.ek = this.jaw;
        this.izi.alb(GlobalContext);
        this.jaw = (Ef) this.izi.ek.__getDeepCopy(GlobalContext);
      }
      // Update returns false in every case.
      return flag;
    }

    public override bool arn(bool baj, IGlobalContext GlobalContext)
    {
      bool flag = false;
      return flag;
    }

    public override bool lpl(IGlobalContext GlobalContext)
    {
      bool flag = false;
      bool flag1 = false;
      // The result is simply ltm.lty.
      flag1 = this.ltm.lty;
      flag = flag1;
      return flag;
    }

    public override bool lra(IGlobalContext GlobalContext)
    {
      __GlobalContext GlobalContext1 = (__GlobalContext) GlobalContext;
      bool flag = false;
      bool flag1 = false;
      // True only when ltm.ltv.lto equals Lua.luc.
      if (this.ltm.ltv.lto.Equals((object) GlobalContext1.Visuelemmeter.Lua.luc))
        flag1 = true;
      else
        flag1 = false;
      flag = flag1;
      return flag;
    }

    public virtual bool lpy(IGlobalContext GlobalContext)
    {
      __GlobalContext GlobalContext1 = (__GlobalContext) GlobalContext;
      bool flag = false;
      flag = false;
      // An lkp of -1 makes the result false without checking lki.
      if ((int) this.lkp != -1)
        flag = (object) this.lki != GlobalContext1.Visuelembase.E.yd;
      return flag;
    }

    public override __IecString log(IGlobalContext GlobalContext)
    {
      __GlobalContext GlobalContext1 = (__GlobalContext) GlobalContext;
      __IecString iecString1 = new __IecString();
      __IecString iecString2 = new __IecString();
      __IecString iecString3 = new __IecString();
      // There are three cases: the Lua.lud value itself, a style name built for Lua.luc, or
      // ltm.ltv.lto unchanged.
      if (this.ltm.ltv.lto.Equals((object) GlobalContext1.Visuelemmeter.Lua.lud))
      {
        iecString2.__MOVE(GlobalContext1.Visuelemmeter.Lua.lud);
      }
      else
      {
        if (this.ltm.ltv.lto.Equals((object) GlobalContext1.Visuelemmeter.Lua.luc))
        {
          iecString3.__MOVE(GlobalContext1.Visuelembase.lue(this.ltm.lto, GlobalContext));
          // The name from lue(ltm.lto) gets the prefix "__VisualizationStyle.".
          iecString2.__MOVE(__IecString.__CONCAT("__VisualizationStyle.", iecString3));
        }
        else
          iecString2.__MOVE(this.ltm.ltv.lto);
      }
      iecString1.__MOVE(iecString2);
      return iecString1;
    }

    public override Int64 lof(IGlobalContext GlobalContext)
    {
      __GlobalContext GlobalContext1 = (__GlobalContext) GlobalContext;
      Int64 int64_1 = 0;
      Int16 int16 = 0;
      // Works like cs, but starts from base.lof and adds izi's cs checksum.
      Int64 int64_2 = (Int64) ((ulong) base.lof(GlobalContext) & (ulong) uint.MaxValue);
      if (((object) this.izi != GlobalContext1.Visuelembase.E.yd))
        int64_2 = (Int64) ((ulong) GlobalContext1.Visuelembase.VisuFctAddChecksum(int64_2, this.izi.cs(GlobalContext), GlobalContext) & (ulong) uint.MaxValue);
      return int64_2;
    }

    /// <summary>
    /// Left empty, so calling alb on this element has no effect.
    /// </summary>
    public override void alb(IGlobalContext GlobalContext)
    {
    }

    public override Int64 mes(IGlobalContext GlobalContext)
    {
      __GlobalContext GlobalContext1 = (__GlobalContext) GlobalContext;
      Int64 int64_1 = 0;
      Int64 int64_2 = 0;
      __IecString iecString = new __IecString();
      Int64 num = 0;
      // For the Lua.luc case the color comes from aqf.GetUDINT, looked up by the name in __lit60
      // with 4286578943 as the value passed in as the default.
      if (this.ltm.ltv.lto.Equals((object) GlobalContext1.Visuelemmeter.Lua.luc))
      {
        iecString.__MOVE(__GlobalContext.__lit60);
        LongWrapper longWrapper = new LongWrapper();
        longWrapper.value = num;
        Int64 color = GlobalContext1.Visuelembase.Ct.aqf.GetUDINT(iecString.GetString(), 4286578943L, longWrapper, GlobalContext);
        // The wrapper's value is read back into num after the call.
        num = longWrapper.value;
        int64_2 = color & (Int64) uint.MaxValue;
      }
      else
        int64_2 = this.ltm.ltv.ltx & (Int64) uint.MaxValue;
      // Both paths end up masked to an unsigned 32-bit range.
      int64_1 = (Int64) ((ulong) int64_2 & (ulong) uint.MaxValue);
      return int64_1;
    }
  }
}
