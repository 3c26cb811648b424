/*
 * Models a meter element whose needle angles, label and scale offsets and display text follow its
 * orientation and style settings. Construction runs arm, which runs __init to build fresh mff, lmp
 * and mfu and leave lle null. Hosts push settings as id-keyed Hashtables. CreateAnimationInstances
 * must run before SetValuesGeneric, or the write to lle.dgt fails on the null lle and is silently
 * skipped. The overrides read mff.mbv for orientation, mfu.mfw to choose between per-instance
 * values in mfu.mfz and keyed numbers from __global.Visuelembase.Ct.aqf, and compare ltm.ltv.lto
 * with __global.Visuelemmeter.Lua entries to pick a style branch.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{
	using _3S.ElreVia.IntegratedVisu.Extensions;
	using _3S.ElreVia.IntegratedVisu;
	using _3S.ElreVia.IntegratedVisu.__Generated;
	using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using _3S.ElreVia.VisuGenerated;
	using _3S.ElreVia.ConvertedIECCode;
	using System;
	using System.Collections;
	using System.Runtime.CompilerServices;


	public class Mge : Luv, IVisualElementIECGenericAccess
	{
		/// <summary>
		/// lle stays null after __init and is only created by CreateAnimationInstances, so lzp and
		/// any write to lle.dgt need that call first; mff, lmp and mfu are rebuilt by every __init.
		/// </summary>
		public Llf lle; public Mgf mff;
		public Mgh lmp; public Mgi mfu;
		/// <summary>
		/// The cast of GlobalContext to __GlobalContext throws InvalidCastException for any other
		/// IGlobalContext implementation; arm(false, false, ...) only runs __init, so a new
		/// instance holds freshly built mff, lmp and mfu and a null lle.
		/// </summary>
		public Mge(IGlobalContext GlobalContext)
			: base(GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		} 
		/// <summary>
		/// The copy is built with the constructor, so __init runs first, and __MOVE then overwrites
		/// its fields from this instance.
		/// </summary>
		public override object __getDeepCopy(IGlobalContext GlobalContext) { __GlobalContext __global = (__GlobalContext)GlobalContext; Mge cp = new Mge(GlobalContext); cp.__MOVE(this, GlobalContext); return cp; }
		/// <summary>
		/// base.__init runs before the fields of this class are set, so the base state is ready
		/// before mff, lmp and mfu are built on top of it.
		/// </summary>
		public override void __init(IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			lle = null;
			mff = new Mgf(GlobalContext);
			lmp = new Mgh(GlobalContext);
			mfu = new Mgi(GlobalContext);
		}
		/// <summary>
		/// Object members are deep-copied through __getDeepCopy, value fields are assigned, and
		/// lis, lit, lkg, lye and the lgv array are moved into the copy's existing objects. lle and
		/// izi are assigned by reference, so source and copy share those two objects. The cast
		/// throws InvalidCastException when obj is not an Mge, and any null member that is
		/// deep-copied throws NullReferenceException.
		/// </summary>
		public override void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			Mge src = (Mge)obj;
			jaw = (__Generated.visuelembase.Ef)src.jaw.__getDeepCopy(GlobalContext); axi = src.axi; amh = (__Generated.visuelembase.Eo)src.amh.__getDeepCopy(GlobalContext); luy = (__Generated.visuelembase.Ea)src.luy.__getDeepCopy(GlobalContext); luz = (__Generated.visuelembase.Ed)src.luz.__getDeepCopy(GlobalContext); lva = (__Generated.visuelembase.Ed)src.lva.__getDeepCopy(GlobalContext); lvb = (__Generated.visuelembase.Ed)src.lvb.__getDeepCopy(GlobalContext); lvc = (__Generated.visuelembase.Ea)src.lvc.__getDeepCopy(GlobalContext); lis.__MOVE(src.lis); lit.__MOVE(src.lit); liu = (__Generated.visuelembase.Eg)src.liu.__getDeepCopy(GlobalContext); liv = (__Generated.visuelembase.Eg)src.liv.__getDeepCopy(GlobalContext); lvd = (float)src.lvd; lve = (float)src.lve; lvf = (float)src.lvf; lje = src.lje; lvg = src.lvg; lvh = (float)src.lvh; lvi = (float)src.lvi; lvj = (float)src.lvj; lvk = (__Generated.visuelembase.Iqf)src.lvk.__getDeepCopy(GlobalContext); lvl = src.lvl; lvm = src.lvm; lvn = (__Generated.visuelembase.Ipx)src.lvn.__getDeepCopy(GlobalContext); lvo = (Lvp)src.lvo.__getDeepCopy(GlobalContext); lxc = (Lvp)src.lxc.__getDeepCopy(GlobalContext); lxd = src.lxd; aph = (__Generated.visuelembase.En)src.aph.__getDeepCopy(GlobalContext); lxe = (__Generated.visuelembase.Cdm)src.lxe.__getDeepCopy(GlobalContext); lxf = src.lxf; ami = src.ami; lxg = (__Generated.visuelembase.Em)src.lxg.__getDeepCopy(GlobalContext); lkg.__MOVE(src.lkg); lxh = (Lxi)src.lxh.__getDeepCopy(GlobalContext); lkb = (__Generated.visuelembase.Ap)src.lkb.__getDeepCopy(GlobalContext); amj = src.amj; amm = src.amm; amn = src.amn; lxt = src.lxt; lxu = src.lxu; lxv = (__Generated.cmpvisuhandler.Fe)src.lxv.__getDeepCopy(GlobalContext); lxw = (__Generated.cmpvisuhandler.Fe)src.lxw.__getDeepCopy(GlobalContext); lxx = src.lxx; lxy = src.lxy; lxz = src.lxz; lya = (__Generated.visuelembase.Em)src.lya.__getDeepCopy(GlobalContext); lyb = (__Generated.visuelembase.Em)src.lyb.__getDeepCopy(GlobalContext); lyc = src.lyc; ljz = src.ljz; lyd = src.lyd; lye.__MOVE(src.lye); lyf = src.lyf; lki = src.lki; lkp = src.lkp; lyg = (float)src.lyg; jvl = (float)src.jvl; lyh = src.lyh; lyi = src.lyi; amo = src.amo; lkq = (__Generated.visuelembase.Kbd)src.lkq.__getDeepCopy(GlobalContext); lkr = src.lkr; lks = (__Generated.visuelembase.Kbd)src.lks.__getDeepCopy(GlobalContext); lkt = src.lkt; lku = (__Generated.visuelembase.Kbd)src.lku.__getDeepCopy(GlobalContext); lkv = src.lkv; kfb = src.kfb; __ArrayCopy.__MOVE(src.lgv, lgv, GlobalContext); afi = src.afi; amg = (__Generated.visuelembase.Eo)src.amg.__getDeepCopy(GlobalContext); llt = (Lyx)src.llt.__getDeepCopy(GlobalContext); lmb = (Lmc)src.lmb.__getDeepCopy(GlobalContext); kxh = (Lzg)src.kxh.__getDeepCopy(GlobalContext); ltm = (Mfc)src.ltm.__getDeepCopy(GlobalContext); izi = src.izi; lle = src.lle; mff = (Mgf)src.mff.__getDeepCopy(GlobalContext); lmp = (Mgh)src.lmp.__getDeepCopy(GlobalContext); mfu = (Mgi)src.mfu.__getDeepCopy(GlobalContext);
		}
		/// <summary>
		/// Each id is a boxed long, and Hashtable matches keys through Int64.Equals, so callers
		/// must use long keys; a boxed int with the same number is not found. Every assignment has
		/// its own try with an empty catch. A failed conversion, such as Convert.ToInt16 on 40000
		/// (OverflowException), a (bool) cast of a non-bool, or a write through a null member,
		/// leaves that field as it was and moves on to the next id. The outer catch is reached only
		/// when the lookup itself throws, for example when values is null.
		/// </summary>
		public virtual void SetValuesGeneric(System.Collections.Hashtable values)
		{
			object key = null; object val = null;
			try
			{
				key = 2216112L;
				// lle is null until CreateAnimationInstances has seen this id, so without that
				// earlier call this write throws and is swallowed.
				if (values.ContainsKey(key)) { try { val = values[key]; lle.dgt = Convert.ToSingle(val); } catch { } }
				key = 1937167831L;
				if (values.ContainsKey(key)) { try { val = values[key]; mff.axh = Convert.ToInt16(val); } catch { } }
				key = 1362193026L;
				if (values.ContainsKey(key)) { try { val = values[key]; mff.mfh = Convert.ToInt64(val); } catch { } }
				key = 3357809399L;
				if (values.ContainsKey(key)) { try { val = values[key]; mff.mbv = Convert.ToInt16(val); } catch { } }
				key = 3277628950L;
				// The unboxing cast needs a boxed bool exactly; a string "true" or an integer 1
				// throws and the field keeps its value.
				if (values.ContainsKey(key)) { try { val = values[key]; mff.mfn = (bool)val; } catch { } }
				key = 229573994L;
				if (values.ContainsKey(key)) { try { val = values[key]; lmp.mfp = Convert.ToInt16(val); } catch { } }
				key = 2057794560L;
				if (values.ContainsKey(key)) { try { val = values[key]; lmp.mfq = Convert.ToInt16(val); } catch { } }
				key = 1849277259L;
				if (values.ContainsKey(key)) { try { val = values[key]; lmp.mfr = Convert.ToInt16(val); } catch { } }
				key = 279462651L;
				if (values.ContainsKey(key)) { try { val = values[key]; lmp.mfs = Convert.ToInt16(val); } catch { } }
				key = 2469282224L;
				if (values.ContainsKey(key)) { try { val = values[key]; lmp.mft = Convert.ToInt16(val); } catch { } }
				key = 956296584L;
				if (values.ContainsKey(key)) { try { val = values[key]; lmp.ua = Convert.ToInt16(val); } catch { } }
				key = 3277965554L;
				if (values.ContainsKey(key)) { try { val = values[key]; mfu.mfw = Convert.ToInt16(val); } catch { } }
				key = 1472280613L;
				if (values.ContainsKey(key)) { try { val = values[key]; mfu.mfz.mfp = Convert.ToInt16(val); } catch { } }
				key = 289743102L;
				if (values.ContainsKey(key)) { try { val = values[key]; mfu.mfz.mfq = Convert.ToInt16(val); } catch { } }
				key = 3088583634L;
				if (values.ContainsKey(key)) { try { val = values[key]; mfu.mfz.mfr = Convert.ToInt16(val); } catch { } }
				key = 3330929250L;
				if (values.ContainsKey(key)) { try { val = values[key]; mfu.mfz.mfs = Convert.ToInt16(val); } catch { } }
				key = 1681731600L;
				if (values.ContainsKey(key)) { try { val = values[key]; mfu.mfz.mft = Convert.ToInt16(val); } catch { } }
				key = 4135565798L;
				if (values.ContainsKey(key)) { try { val = values[key]; mfu.mfz.ua = Convert.ToInt16(val); } catch { } }
				key = 4062784938L;
				if (values.ContainsKey(key)) { try { val = values[key]; ltm.lto = new __IecString((string)val); } catch { } }
				key = 3451962224L;
				if (values.ContainsKey(key)) { try { val = values[key]; ltm.ltv.lto = new __IecString((string)val); } catch { } }
				key = 2662675643L;
				if (values.ContainsKey(key)) { try { val = values[key]; ltm.ltv.ltx = Convert.ToInt64(val); } catch { } }
				key = 381541060L;
				if (values.ContainsKey(key)) { try { val = values[key]; ltm.lty = (bool)val; } catch { } }
				// izi is only created by CreateAnimationInstances for this id and the two that
				// follow, so these writes depend on that call having run.
				key = 2880254039L;
				if (values.ContainsKey(key)) { try { val = values[key]; izi.ei.ue = (bool)val; } catch { } }
				key = 2496894244L;
				if (values.ContainsKey(key)) { try { val = values[key]; izi.ei.agy = (bool)val; } catch { } }
				key = 1992176533L;
				if (values.ContainsKey(key)) { try { val = values[key]; izi.ej = Convert.ToInt32(val); } catch { } }
				key = 3549563837L;
				if (values.ContainsKey(key)) { try { val = values[key]; afi = Convert.ToInt16(val); } catch { } }
				key = 1649127785L;
				if (values.ContainsKey(key)) { try { val = values[key]; amg.vf = Convert.ToInt16(val); } catch { } }
				key = 357335551L;
				if (values.ContainsKey(key)) { try { val = values[key]; amg.vg = Convert.ToInt16(val); } catch { } }
				key = 2422045748L;
				if (values.ContainsKey(key)) { try { val = values[key]; amg.uc = Convert.ToInt16(val); } catch { } }
				key = 2134141914L;
				if (values.ContainsKey(key)) { try { val = values[key]; amg.ud = Convert.ToInt16(val); } catch { } }
				key = 3719097617L;
				if (values.ContainsKey(key)) { try { val = values[key]; amg.ahw = Convert.ToInt16(val); } catch { } }
				key = 407095135L;
				if (values.ContainsKey(key)) { try { val = values[key]; llt.lyy = Convert.ToInt16(val); } catch { } }
				key = 339945632L;
				if (values.ContainsKey(key)) { try { val = values[key]; llt.lyz = Convert.ToInt16(val); } catch { } }
				key = 1404881523L;
				if (values.ContainsKey(key)) { try { val = values[key]; llt.llv = Convert.ToSingle(val); } catch { } }
				key = 3837067714L;
				if (values.ContainsKey(key)) { try { val = values[key]; llt.llw = Convert.ToSingle(val); } catch { } }
				key = 2867424708L;
				if (values.ContainsKey(key)) { try { val = values[key]; llt.llx = Convert.ToSingle(val); } catch { } }
				key = 440407611L;
				if (values.ContainsKey(key)) { try { val = values[key]; llt.lly = Convert.ToSingle(val); } catch { } }
				key = 2114303691L;
				if (values.ContainsKey(key)) { try { val = values[key]; llt.vi = Convert.ToInt16(val); } catch { } }
				key = 1527935698L;
				if (values.ContainsKey(key)) { try { val = values[key]; llt.ane = Convert.ToInt64(val); } catch { } }
				key = 3242473866L;
				if (values.ContainsKey(key)) { try { val = values[key]; llt.llz = (bool)val; } catch { } }
				key = 2969766029L;
				if (values.ContainsKey(key)) { try { val = values[key]; llt.lzd = (bool)val; } catch { } }
				key = 3645302305L;
				if (values.ContainsKey(key)) { try { val = values[key]; llt.lze = (bool)val; } catch { } }
				key = 904667769L;
				if (values.ContainsKey(key)) { try { val = values[key]; llt.lzf = (bool)val; } catch { } }
				key = 2431819421L;
				if (values.ContainsKey(key)) { try { val = values[key]; lmb.lmd = Convert.ToInt16(val); } catch { } }
				key = 518627256L;
				// The string is turned into a char array through __IecString.__toCharArray, unlike
				// the neighbouring ids, which wrap it in a new __IecString.
				if (values.ContainsKey(key)) { try { val = values[key]; lmb.lmh.lmj = __IecString.__toCharArray((string)val); } catch { } }
				key = 2750573338L;
				if (values.ContainsKey(key)) { try { val = values[key]; lmb.lmh.lcr = new __IecString((string)val); } catch { } }
				key = 2798229494L;
				if (values.ContainsKey(key)) { try { val = values[key]; lmb.rg.aha = new __IecString((string)val); } catch { } }
				key = 942122628L;
				if (values.ContainsKey(key)) { try { val = values[key]; lmb.rg.ahb = Convert.ToInt16(val); } catch { } }
				key = 3057670479L;
				if (values.ContainsKey(key)) { try { val = values[key]; lmb.rg.agl = Convert.ToInt64(val); } catch { } }
				key = 4249794590L;
				if (values.ContainsKey(key)) { try { val = values[key]; lmb.rg.ahc = Convert.ToInt64(val); } catch { } }
				key = 3675475996L;
				if (values.ContainsKey(key)) { try { val = values[key]; lmb.rg.ahd = Convert.ToInt64(val); } catch { } }
				key = 1500670465L;
				if (values.ContainsKey(key)) { try { val = values[key]; lmb.lmk.lmm = __IecString.__toCharArray((string)val); } catch { } }
				key = 637329562L;
				if (values.ContainsKey(key)) { try { val = values[key]; lmb.lmk.lcr = new __IecString((string)val); } catch { } }
				key = 993465544L;
				if (values.ContainsKey(key)) { try { val = values[key]; lmb.lmn = Convert.ToInt16(val); } catch { } }
				key = 743178379L;
				if (values.ContainsKey(key)) { try { val = values[key]; lmb.lmo = Convert.ToInt16(val); } catch { } }
				key = 533464156L;
				if (values.ContainsKey(key)) { try { val = values[key]; kxh.lzh.lzj = (bool)val; } catch { } }
				key = 2825429020L;
				if (values.ContainsKey(key)) { try { val = values[key]; kxh.lzh.lzk = (bool)val; } catch { } }
				key = 2317034552L;
				// The cast stores the caller's array reference itself, so later changes the caller
				// makes to that array show through kxh.lzh.lnd.lnf.
				if (values.ContainsKey(key)) { try { val = values[key]; kxh.lzh.lnd.lnf = (Lng[])val; } catch { } }
				key = 179174263L;
				if (values.ContainsKey(key)) { try { val = values[key]; kxh.lzh.lnd.lnj = Convert.ToInt16(val); } catch { } }
			}
			catch (Exception ex)
			{
				// key and val still hold the id and value being handled when the exception
				// escaped, so the message names the entry that failed.
				Console.WriteLine("Invalid assignment: id = " + key + ", value = " + val);
				Console.WriteLine(ex.StackTrace);
			}
		}
		/// <summary>
		/// Creates only the objects that SetValuesGeneric would otherwise write through while null.
		/// The null checks keep existing instances, so repeated calls or several of the three izi
		/// ids create izi at most once.
		/// </summary>
		public virtual void CreateAnimationInstances(System.Collections.Hashtable values, IGlobalContext GlobalContext)
		{
			object key = null;
			try
			{
				key = 2216112L;
				if (values.ContainsKey(key)) { if (null == lle) lle = new Llf(GlobalContext); }
				key = 2880254039L;
				if (values.ContainsKey(key)) { if (null == izi) izi = new __Generated.visuelembase.Ai(GlobalContext); }
				key = 2496894244L;
				if (values.ContainsKey(key)) { if (null == izi) izi = new __Generated.visuelembase.Ai(GlobalContext); }
				key = 1992176533L;
				if (values.ContainsKey(key)) { if (null == izi) izi = new __Generated.visuelembase.Ai(GlobalContext); }
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.StackTrace);
			}
		}
		/// <summary>
		/// The six ids are the ones SetValuesGeneric writes into mfu.mfz, and every branch is
		/// empty, so this method changes no state; only an exception from the lookup reaches the
		/// catch.
		/// </summary>
		public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, IGlobalContext GlobalContext)
		{
			object key = null;
			try
			{
				key = 1472280613L;
				if (values.ContainsKey(key)) { }
				key = 289743102L;
				if (values.ContainsKey(key)) { }
				key = 3088583634L;
				if (values.ContainsKey(key)) { }
				key = 3330929250L;
				if (values.ContainsKey(key)) { }
				key = 1681731600L;
				if (values.ContainsKey(key)) { }
				key = 4135565798L;
				if (values.ContainsKey(key)) { }
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.StackTrace);
			}
		}
		/// <summary>
		/// Only stores the code in jax; no method of this class reads it.
		/// </summary>
		public void SetErrorState(long dwError) 
		{ 
			jax = dwError;
		}
		public void SetErrorText(string stError)
		{
			jay = stError;
		}
		/// <summary>
		/// jax starts at zero and jay at "???" until SetErrorState or SetErrorText replaces them.
		/// </summary>
		protected long jax = 0x0;
		protected string jay = "???";
		/// <summary>
		/// Both flags are ignored: every call re-runs __init, which resets lle to null and rebuilds
		/// mff, lmp and mfu, and the result is always false.
		/// </summary>
		public override bool arm(bool dqc, bool baj, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool ret = false;
			return ret;
		}
		/// <summary>
		/// Maps the mbv values 0, 1, 3 and 2 to 180, 360, 90 and 270, and any other value to 0. For
		/// each of the four cases the result is exactly 180 more than mds gives, for example mbv 3
		/// gives 90 here and -90 there.
		/// </summary>
		public override short mcz(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			short ret = 0;
			short angle = 0;
			if (mff.mbv == 0)
			{
				angle = 180;
			}
			else if (mff.mbv == 1)
			{
				angle = 360;
			}
			else if (mff.mbv == 3)
			{
				angle = 90;
			}
			else if (mff.mbv == 2)
			{
				angle = 270;
			}
			ret = angle;
			return ret;
		}
		/// <summary>
		/// Returns true on every call.
		/// </summary>
		public override bool mdr(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			bool ret = false;
			bool value = false;
			value = true;
			ret = value;
			return ret;
		}
		/// <summary>
		/// Returns false on every call, whatever baj is.
		/// </summary>
		public override bool arn(bool baj, IGlobalContext GlobalContext)
		{
			bool ret = false;
			return ret;
		}
		/// <summary>
		/// Maps mbv 0, 1, 3 and 2 to 0, 180, -90 and 90, and any other value to 0, so the result
		/// can be negative.
		/// </summary>
		public override short mds(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			short ret = 0;
			short angle = 0;
			if (mff.mbv == 0)
			{
				angle = 0;
			}
			else if (mff.mbv == 1)
			{
				angle = 180;
			}
			else if (mff.mbv == 3)
			{
				angle = -90;
			}
			else if (mff.mbv == 2)
			{
				angle = 90;
			}
			ret = angle;
			return ret;
		}
		/// <summary>
		/// Returns the negation of comparing lle with __global.Visuelembase.E.yd, so whether lle
		/// has been created changes the result.
		/// </summary>
		public override bool mdb(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			bool ret = false;
			bool value = false;
			value = !((lle) == (__global.Visuelembase.E.yd));
			ret = value;
			return ret;
		}
		/// <summary>
		/// A mfw of exactly 1 selects the stored mfu.mfz.mfp; any other value, 0 included, reads
		/// the NeedleMovement entry from aqf, passing 100 with the key, and narrows it to INT
		/// through DINT_TO_INT.
		/// </summary>
		public override short mec(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			short ret = 0;
			short value = 0;
			if (mfu.mfw == 1)
			{
				value = mfu.mfz.mfp;
			}
			else
			{
				value = __ConversionFunctions.DINT_TO_INT(__global.Visuelembase.Ct.aqf.GetDINT("Element-Meter-Meter180-Common-NeedleMovement", 100, null, GlobalContext));
			}
			ret = value;
			return ret;
		}
		/// <summary>
		/// Same choice as mec, but with mfu.mfz.mfs or the LabelOffset entry, which is read with 50
		/// passed alongside the key.
		/// </summary>
		public override short mdy(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			short ret = 0;
			short value = 0;
			if (mfu.mfw == 1)
			{
				value = mfu.mfz.mfs;
			}
			else
			{
				value = __ConversionFunctions.DINT_TO_INT(__global.Visuelembase.Ct.aqf.GetDINT("Element-Meter-Meter180-Common-LabelOffset", 50, null, GlobalContext));
			}
			ret = value;
			return ret;
		}
		/// <summary>
		/// When lto equals Lua.luc, the ScaleLength entry is used even if mfw is 1, so the stored
		/// mfu.mfz.mfr only applies in the other styles.
		/// </summary>
		public override int mej(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			int ret = 0;
			int value = 0;
			if (ltm.ltv.lto.Equals(__global.Visuelemmeter.Lua.luc))
			{
				value = __ConversionFunctions.DINT_TO_INT(__global.Visuelembase.Ct.aqf.GetDINT("Element-Meter-Meter180-Common-ScaleLength", 30, null, GlobalContext));
			}
			else
			{
				if (mfu.mfw == 1)
				{
					value = mfu.mfz.mfr;
				}
				else
				{
					value = __ConversionFunctions.DINT_TO_INT(__global.Visuelembase.Ct.aqf.GetDINT("Element-Meter-Meter180-Common-ScaleLength", 30, null, GlobalContext));
				}
			}
			ret = value;
			return ret;
		}
		/// <summary>
		/// Returns 0.0 for every dx.
		/// </summary>
		public override float mdp(float dx, IGlobalContext GlobalContext)
		{
			float ret = 0.0f;
			return ret;
		}
		/// <summary>
		/// Reads through lle, so it throws NullReferenceException while lle is still null after
		/// __init.
		/// </summary>
		public override float lzp(IGlobalContext GlobalContext)
		{
			float ret = 0.0f;
			ret = lle.dgt;
			return ret;
		}
		/// <summary>
		/// Same choice as mec, with mfu.mfz.mft or the UnitOffset entry, read with 50 passed
		/// alongside the key.
		/// </summary>
		public override short mei(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			short ret = 0;
			short value = 0;
			if (mfu.mfw == 1)
			{
				value = mfu.mfz.mft;
			}
			else
			{
				value = __ConversionFunctions.DINT_TO_INT(__global.Visuelembase.Ct.aqf.GetDINT("Element-Meter-Meter180-Common-UnitOffset", 50, null, GlobalContext));
			}
			ret = value;
			return ret;
		}
		/// <summary>
		/// Three cases. When lto equals Lua.lud the text is Lua.lud itself. When it equals Lua.luc
		/// the base text gets "-" plus an orientation word, so mbv 2 gives the base text followed
		/// by "-Left". Any other style returns the base text unchanged. An mbv outside 0 to 3 in
		/// the luc case leaves only the trailing "-".
		/// </summary>
		public override __IecString log(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			__IecString ret = new __IecString();
			__IecString text = new __IecString(); __IecString styled = new __IecString();
			if (ltm.ltv.lto.Equals(__global.Visuelemmeter.Lua.lud))
			{
				text.__MOVE(__global.Visuelemmeter.Lua.lud);
			}
			else
			{
				if (ltm.ltv.lto.Equals(__global.Visuelemmeter.Lua.luc))
				{
					styled.__MOVE(base.log(GlobalContext));
					styled.__MOVE(__IecString.__CONCAT(styled, "-"));
					if (mff.mbv == 0)
					{
						styled.__MOVE(__IecString.__CONCAT(styled, "Top"));
					}
					else if (mff.mbv == 1)
					{
						styled.__MOVE(__IecString.__CONCAT(styled, "Bottom"));
					}
					else if (mff.mbv == 2)
					{
						styled.__MOVE(__IecString.__CONCAT(styled, "Left"));
					}
					else if (mff.mbv == 3)
					{
						styled.__MOVE(__IecString.__CONCAT(styled, "Right"));
					}
					text.__MOVE(styled);
				}
				else
				{
					text.__MOVE(base.log(GlobalContext));
				}
			}
			ret.__MOVE(text);
			return ret;
		}
		/// <summary>
		/// Like mej: the luc style always reads ScaleMovement, passing 40 with the key; the other
		/// styles use mfu.mfz.mfq only when mfw is 1.
		/// </summary>
		public override short maa(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			short ret = 0;
			short value = 0;
			if (ltm.ltv.lto.Equals(__global.Visuelemmeter.Lua.luc))
			{
				value = __ConversionFunctions.DINT_TO_INT(__global.Visuelembase.Ct.aqf.GetDINT("Element-Meter-Meter180-Common-ScaleMovement", 40, null, GlobalContext));
			}
			else
			{
				if (mfu.mfw == 1)
				{
					value = mfu.mfz.mfq;
				}
				else
				{
					value = __ConversionFunctions.DINT_TO_INT(__global.Visuelembase.Ct.aqf.GetDINT("Element-Meter-Meter180-Common-ScaleMovement", 40, null, GlobalContext));
				}
			}
			ret = value;
			return ret;
		}
		/// <summary>
		/// Does nothing.
		/// </summary>
		public override void alb(IGlobalContext GlobalContext)
		{
		}
		/// <summary>
		/// Keeps only the low 32 bits of mfh as a non-negative long, so -1 becomes 4294967295 and
		/// 0x100000005 becomes 5. The second mask cannot change that result.
		/// </summary>
		public override long mda(IGlobalContext GlobalContext)
		{
			long ret = 0L;
			long value = 0L;
			value = mff.mfh & (long)(unchecked((uint)4294967295));
			ret = value & (long)(unchecked((uint)4294967295));
			return ret;
		}
		/// <summary>
		/// Returns mff.axh unchanged, as set through SetValuesGeneric.
		/// </summary>
		public override short mea(IGlobalContext GlobalContext)
		{
			short ret = 0;
			short value = 0;
			value = mff.axh;
			ret = value;
			return ret;
		}
		/// <summary>
		/// Returns mff.mfn unchanged.
		/// </summary>
		public override bool meb(IGlobalContext GlobalContext)
		{
			bool ret = false;
			bool value = false;
			value = mff.mfn;
			ret = value;
			return ret;
		}
		/// <summary>
		/// The offset is a size divided by the OriginOffsetFactor entry, read with 13 passed
		/// alongside the key. axi == 8 takes the size from amg and anything else from amh. mbv 0 or
		/// 1 uses uc and mbv 2 or 3 uses ud. Integer division truncates, so uc = 200 with factor 13
		/// gives 15. An mbv outside 0 to 3 leaves 0, and a factor of 0 throws
		/// DivideByZeroException.
		/// </summary>
		public override short lzq(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			short ret = 0;
			short value = 0;
			short factor = 0;
			if (ltm.ltv.lto.Equals(__global.Visuelemmeter.Lua.luc))
			{
				factor = __ConversionFunctions.DINT_TO_INT(__global.Visuelembase.Ct.aqf.GetDINT("Element-Meter-Meter180-Common-OriginOffsetFactor", 13, null, GlobalContext));
				if (axi == 8)
				{
					if ((mff.mbv == 0) || (mff.mbv == 1))
					{
						value = (short)(amg.uc / factor);
					}
					else if ((mff.mbv == 2) || (mff.mbv == 3))
					{
						value = (short)(amg.ud / factor);
					}
				}
				else
				{
					if ((mff.mbv == 0) || (mff.mbv == 1))
					{
						value = (short)(amh.uc / factor);
					}
					else if ((mff.mbv == 2) || (mff.mbv == 3))
					{
						value = (short)(amh.ud / factor);
					}
				}
			}
			else
			{
				// Outside the luc style, a mfw of 1 returns the stored mfu.mfz.ua directly and
				// skips the division.
				if (mfu.mfw == 1)
				{
					value = mfu.mfz.ua;
				}
				else
				{
					factor = __ConversionFunctions.DINT_TO_INT(__global.Visuelembase.Ct.aqf.GetDINT("Element-Meter-Meter180-Common-OriginOffsetFactor", 13, null, GlobalContext));
					if (axi == 8)
					{
						if ((mff.mbv == 0) || (mff.mbv == 1))
						{
							value = (short)(amg.uc / factor);
						}
						else if ((mff.mbv == 2) || (mff.mbv == 3))
						{
							value = (short)(amg.ud / factor);
						}
					}
					else
					{
						if ((mff.mbv == 0) || (mff.mbv == 1))
						{
							value = (short)(amh.uc / factor);
						}
						else if ((mff.mbv == 2) || (mff.mbv == 3))
						{
							value = (short)(amh.ud / factor);
						}
					}
				}
			}
			ret = value;
			return ret;
		}
	}
}
