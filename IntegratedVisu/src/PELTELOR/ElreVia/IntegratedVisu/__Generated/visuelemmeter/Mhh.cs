/*
 * Implements a visual element of the meter family that keeps its own settings in three helper
 * objects (ltm, lmp, mfu) beside the many fields it inherits from Mhi. The constructor runs arm,
 * which runs __init, so the helpers always exist once an instance is built. Callers apply values
 * as a Hashtable keyed by fixed numeric ids: CreateAnimationInstances must run before
 * SetValuesGeneric so that the lazily created lle and izi objects exist to receive their values.
 * The overridden getters then decide, per setting, whether to return the element's own values or a
 * "Element-Potentiometer-Common-..." entry from the active style in the global context.
 * __getDeepCopy and __MOVE together produce an independent copy of one element.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{
    using PELTELOR.ElreVia.ConvertedIECCode;

    /// <summary>
    /// Implements the Mhi member overrides plus the generic id-based access used by the
    /// visualisation runtime; every method that reads the global context casts it to
    /// __GlobalContext.
    /// </summary>
    public class Mhh : Mhi, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess
    {
        /// <summary>
        /// Label settings: lto is the text passed to lue in log, ltv.lto selects between style and
        /// own values in mej, maa, log, mes and lra, ltv.ltx feeds mes, and lty is returned by lpl.
        /// </summary>
        public Ltu ltm;
        /// <summary>
        /// Holds six Int16 values set through SetValuesGeneric; of these only mft is read here, by
        /// mei.
        /// </summary>
        public Mgr lmp;
        /// <summary>
        /// mfw is the selector the getters test: exactly 1 makes mdy, mec, mej, maa and lzq return
        /// values from mfz instead of style entries.
        /// </summary>
        public Mgs mfu;

		/// <summary>
		/// Error code written by SetErrorState; nothing else in this class writes it.
		/// </summary>
		protected long jax = 0;
		/// <summary>
		/// Error text written by SetErrorText; it keeps the "???" placeholder until that call.
		/// </summary>
		protected string jay = "???";
        
        /// <summary>
        /// arm calls __init, so the helpers ltm, lmp and mfu are created on construction.
        /// </summary>
        public Mhh(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
                base(GlobalContext)
        {
            // The cast throws InvalidCastException when GlobalContext is some other IGlobalContext
            // implementation, so construction fails before arm runs.
            __GlobalContext myGlobalContext = ((__GlobalContext)(GlobalContext));
            // The base constructor has already run, so __init here calls base.__init on a fully
            // constructed base; arm's boolean result is discarded.
            this.arm(false,false,GlobalContext);
        }
        
        /// <summary>
        /// Replaces ltm, lmp and mfu with new objects; a second call discards their earlier
        /// settings.
        /// </summary>
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Resetting the inherited state first keeps the order base-then-derived, matching the
            // order the constructor builds them in.
            base.__init(GlobalContext);
            __GlobalContext myGlobalContext = ((__GlobalContext)(GlobalContext));
            // All three helpers share the one context passed in; they are built fresh on every
            // call.
            this.ltm = new Ltu(GlobalContext);
            this.lmp = new Mgr(GlobalContext);
            this.mfu = new Mgs(GlobalContext);
        }
        
        /// <summary>
        /// Returns object, so callers cast the result back to Mhh.
        /// </summary>
        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext myGlobalContext = ((__GlobalContext)(GlobalContext));
            // A fresh instance's constructor has already run arm and so __init, so its helper
            // objects exist before __MOVE overwrites them.
            Mhh deepCopy = new Mhh(GlobalContext);
            // __MOVE overwrites every copied field, so the helpers built by the constructor are
            // replaced by deep copies of this element's helpers.
            deepCopy.__MOVE(this,GlobalContext);
            return deepCopy;
        }
        
        /// <summary>
        /// obj must be an Mhh, or the cast throws. Reference fields are deep copied so the two
        /// elements do not share state; plain assignments copy values or share references as the
        /// field types decide.
        /// </summary>
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Every deep-copied field of other is dereferenced without a null check, so a null one
            // there makes the whole move throw part way, leaving this element partly updated.
            Mhh other = ((Mhh)(obj));
            // Reference-typed fields are replaced by a new deep copy of the source's object; the
            // target's previous object is dropped.
            this.jaw = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)(other.jaw.__getDeepCopy(GlobalContext)));
            // Value-typed fields such as bool and float are copied directly; the casts are no-ops.
            this.axi = ((bool)(other.axi));
            this.amh = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(other.amh.__getDeepCopy(GlobalContext)));
            this.luy = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(other.luy.__getDeepCopy(GlobalContext)));
            this.luz = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(other.luz.__getDeepCopy(GlobalContext)));
            this.lva = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(other.lva.__getDeepCopy(GlobalContext)));
            this.lvb = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(other.lvb.__getDeepCopy(GlobalContext)));
            this.lvc = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(other.lvc.__getDeepCopy(GlobalContext)));
            // lis, lit, lkg and lye keep the target's own object and have the source's contents
            // moved into it.
            this.lis.__MOVE(other.lis);
            this.lit.__MOVE(other.lit);
            this.liu = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)(other.liu.__getDeepCopy(GlobalContext)));
            this.liv = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)(other.liv.__getDeepCopy(GlobalContext)));
            this.lvd = ((float)(other.lvd));
            this.lve = ((float)(other.lve));
            this.lvf = ((float)(other.lvf));
            // A plain assignment of a reference type leaves both elements pointing at the same
            // object, so a later change through one is seen by the other.
            this.lje = other.lje;
            this.lvg = other.lvg;
            this.lvh = ((float)(other.lvh));
            this.lvi = ((float)(other.lvi));
            this.lvj = ((float)(other.lvj));
            this.lvk = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Iqf)(other.lvk.__getDeepCopy(GlobalContext)));
            this.lvl = other.lvl;
            this.lvm = other.lvm;
            this.lvn = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ipx)(other.lvn.__getDeepCopy(GlobalContext)));
            this.lvo = ((Lvp)(other.lvo.__getDeepCopy(GlobalContext)));
            this.lxc = ((Lvp)(other.lxc.__getDeepCopy(GlobalContext)));
            this.lxd = other.lxd;
            this.aph = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayElement)(other.aph.__getDeepCopy(GlobalContext)));
            this.lxe = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cdm)(other.lxe.__getDeepCopy(GlobalContext)));
            this.lxf = other.lxf;
            this.ami = other.ami;
            this.lxg = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(other.lxg.__getDeepCopy(GlobalContext)));
            this.lkg.__MOVE(other.lkg);
            this.lxh = ((Lxi)(other.lxh.__getDeepCopy(GlobalContext)));
            this.lkb = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ap)(other.lkb.__getDeepCopy(GlobalContext)));
            this.amj = other.amj;
            this.amm = other.amm;
            this.amn = other.amn;
            this.lxt = other.lxt;
            this.lxu = other.lxu;
            this.lxv = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(other.lxv.__getDeepCopy(GlobalContext)));
            this.lxw = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(other.lxw.__getDeepCopy(GlobalContext)));
            this.lxx = other.lxx;
            this.lxy = other.lxy;
            this.lxz = other.lxz;
            this.lya = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(other.lya.__getDeepCopy(GlobalContext)));
            this.lyb = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(other.lyb.__getDeepCopy(GlobalContext)));
            this.lyc = other.lyc;
            this.ljz = other.ljz;
            this.lyd = other.lyd;
            this.lye.__MOVE(other.lye);
            this.lyf = other.lyf;
            this.lki = other.lki;
            this.lkp = other.lkp;
            this.lyg = ((float)(other.lyg));
            this.jvl = ((float)(other.jvl));
            this.lyh = other.lyh;
            this.lyi = other.lyi;
            this.amo = other.amo;
            this.lkq = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Kbd)(other.lkq.__getDeepCopy(GlobalContext)));
            this.lkr = other.lkr;
            this.lks = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Kbd)(other.lks.__getDeepCopy(GlobalContext)));
            this.lkt = other.lkt;
            this.lku = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Kbd)(other.lku.__getDeepCopy(GlobalContext)));
            this.lkv = other.lkv;
            this.kfb = other.kfb;
            // Copies array contents into the existing lgv array instead of replacing the
            // reference.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(other.lgv, this.lgv, GlobalContext);
            // afi is an Int16 value (SetValuesGeneric fills it with Convert.ToInt16), so this
            // copies the number.
            this.afi = other.afi;
            this.amg = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(other.amg.__getDeepCopy(GlobalContext)));
            this.llt = ((Lyx)(other.llt.__getDeepCopy(GlobalContext)));
            this.lmb = ((Lmc)(other.lmb.__getDeepCopy(GlobalContext)));
            this.kxh = ((Lzg)(other.kxh.__getDeepCopy(GlobalContext)));
            this.mhj = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Mhk)(other.mhj.__getDeepCopy(GlobalContext)));
            // lle is compared to null and created with new in CreateAnimationInstances, so it is a
            // class: the copy shares the source's lle object instead of owning a duplicate.
            this.lle = other.lle;
            this.mff = ((Mhu)(other.mff.__getDeepCopy(GlobalContext)));
            // izi and izj are likewise shared by reference between source and copy.
            this.izi = other.izi;
            this.izj = other.izj;
            // The three helpers are deep copied last, so a failure on an earlier field leaves the
            // constructor-built helpers in place.
            this.ltm = ((Ltu)(other.ltm.__getDeepCopy(GlobalContext)));
            this.lmp = ((Mgr)(other.lmp.__getDeepCopy(GlobalContext)));
            this.mfu = ((Mgs)(other.mfu.__getDeepCopy(GlobalContext)));
        }
        
        /// <summary>
        /// Applies values keyed by fixed numeric ids; absent ids leave fields unchanged. Each
        /// assignment has its own empty catch, so a value of the wrong type or out of Int16 range
        /// is skipped and the rest are still applied; the outer handler only sees failures outside
        /// those blocks.
        /// </summary>
        public virtual void SetValuesGeneric(System.Collections.Hashtable values)
        {
			// val tracks the id being processed and __val the value read for it, both only for the
			// message printed by the outer catch.
			object val = null;
			object __val = null;

            try
            {
				// Keys are compared as boxed long; Hashtable matches boxed values by Equals, so a
				// key stored as an Int32 with the same number does not match and is skipped.
				val = (long)(4062784938);
				if(values.ContainsKey(val)) {
					try {
							// For a string field, a value that is not a string makes the cast
							// throw and the field is unchanged; null passes the cast.
							__val = values[val];
							// A null value produces an __IecString from null rather than leaving
							// the old text.
							this.ltm.lto = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)(__val));
					} catch {}
				}
				val = (long)(3451962224);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							this.ltm.ltv.lto = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)(__val));
					} catch {}
				}
				val = (long)(2662675643);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							// Convert.ToInt64 accepts any numeric type or a numeric string; a null
							// value converts to 0 rather than being skipped.
							this.ltm.ltv.ltx = System.Convert.ToInt64((__val));
					} catch {}
				}
				val = (long)(381541060);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							// Unboxing to bool requires a boxed bool exactly: a boxed int 1 throws
							// InvalidCastException and lty stays as it was.
							this.ltm.lty = (bool)(__val);
					} catch {}
				}
				val = (long)(229573994);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							// Convert.ToInt16 rounds fractions to the nearest even integer, so 2.5
							// gives 2 and 3.5 gives 4, and a value such as 40000 throws
							// OverflowException and is skipped.
							this.lmp.mfp = System.Convert.ToInt16((__val));
					} catch {}
				}
				val = (long)(2057794560);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							this.lmp.mfq = System.Convert.ToInt16((__val));
					} catch {}
				}
				val = (long)(1849277259);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							this.lmp.mfr = System.Convert.ToInt16((__val));
					} catch {}
				}
				val = (long)(279462651);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							this.lmp.mfs = System.Convert.ToInt16((__val));
					} catch {}
				}
				val = (long)(2469282224);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							this.lmp.mft = System.Convert.ToInt16((__val));
					} catch {}
				}
				val = (long)(956296584);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							this.lmp.ua = System.Convert.ToInt16((__val));
					} catch {}
				}
				val = (long)(3277965554);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							// Setting mfw to 1 switches mdy, mec, mej (unless ltm.ltv.lto equals
							// MeterDefaults.DefaultName), maa (same exception) and lzq over to the
							// mfz values below.
							this.mfu.mfw = System.Convert.ToInt16((__val));
					} catch {}
				}
				val = (long)(1472280613);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							// The mfz values map to the getters: mfp to mec, mfq to maa, mfr to
							// mej, mfs to mdy, and ua to lzq; mft is not read by any getter here.
							this.mfu.mfz.mfp = System.Convert.ToInt16((__val));
					} catch {}
				}
				val = (long)(289743102);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							this.mfu.mfz.mfq = System.Convert.ToInt16((__val));
					} catch {}
				}
				val = (long)(3088583634);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							this.mfu.mfz.mfr = System.Convert.ToInt16((__val));
					} catch {}
				}
				val = (long)(3330929250);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							this.mfu.mfz.mfs = System.Convert.ToInt16((__val));
					} catch {}
				}
				val = (long)(1681731600);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							this.mfu.mfz.mft = System.Convert.ToInt16((__val));
					} catch {}
				}
				val = (long)(4135565798);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							this.mfu.mfz.ua = System.Convert.ToInt16((__val));
					} catch {}
				}
				val = (long)(397264524);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							// Assumes lle already exists; CreateAnimationInstances creates it for
							// this id and must run first, or the null access is swallowed and the
							// value is lost.
							this.lle.dy = (string)(__val);
							// Links the helper back to this element so it can act on it.
							this.lle.ea = this;
					} catch {}
				}
				val = (long)(1937167831);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							// mff is dereferenced directly; if it were null every mff id would be
							// skipped silently by its own catch.
							this.mff.axh = System.Convert.ToInt16((__val));
					} catch {}
				}
				val = (long)(1362193026);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							// mfh is the only Int64 in the mff group; the other three mff ids
							// narrow to Int16.
							this.mff.mfh = System.Convert.ToInt64((__val));
					} catch {}
				}
				val = (long)(3176031255);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							this.mff.mgp = System.Convert.ToInt16((__val));
					} catch {}
				}
				val = (long)(2457173913);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							this.mff.mgq = System.Convert.ToInt16((__val));
					} catch {}
				}
				val = (long)(2880254039);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							// izi must have been created by CreateAnimationInstances for ids
							// 2880254039, 2496894244 and 1992176533 before these assignments take
							// effect.
							this.izi.ei.ue = (bool)(__val);
					} catch {}
				}
				val = (long)(2496894244);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							this.izi.ei.agy = (bool)(__val);
					} catch {}
				}
				val = (long)(1992176533);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							this.izi.ej = System.Convert.ToInt32((__val));
					} catch {}
				}
				val = (long)(2831247615);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							// A reference cast: any VisuFbInputBase or subclass is stored as is,
							// null stores null, and any other type is skipped.
							this.izj = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase)(__val);
					} catch {}
				}
				val = (long)(3549563837);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							// afi is a direct Int16 field of this element rather than of a helper.
							this.afi = System.Convert.ToInt16((__val));
					} catch {}
				}
				val = (long)(1649127785);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							// Five consecutive ids each write one Int16 of amg; ids missing from
							// the table leave the matching coordinate unchanged.
							this.amg.vf = System.Convert.ToInt16((__val));
					} catch {}
				}
				val = (long)(357335551);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							this.amg.vg = System.Convert.ToInt16((__val));
					} catch {}
				}
				val = (long)(2422045748);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							this.amg.uc = System.Convert.ToInt16((__val));
					} catch {}
				}
				val = (long)(2134141914);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							this.amg.ud = System.Convert.ToInt16((__val));
					} catch {}
				}
				val = (long)(3719097617);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							this.amg.ahw = System.Convert.ToInt16((__val));
					} catch {}
				}
				val = (long)(407095135);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							this.llt.lyy = System.Convert.ToInt16((__val));
					} catch {}
				}
				val = (long)(339945632);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							this.llt.lyz = System.Convert.ToInt16((__val));
					} catch {}
				}
				val = (long)(1404881523);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							// Convert.ToSingle narrows a double to float precision, so for example
							// 0.1 is stored as the nearest float.
							this.llt.llv = System.Convert.ToSingle((__val));
					} catch {}
				}
				val = (long)(3837067714);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							this.llt.llw = System.Convert.ToSingle((__val));
					} catch {}
				}
				val = (long)(2867424708);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							this.llt.llx = System.Convert.ToSingle((__val));
					} catch {}
				}
				val = (long)(440407611);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							this.llt.lly = System.Convert.ToSingle((__val));
					} catch {}
				}
				val = (long)(2114303691);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							this.llt.vi = System.Convert.ToInt16((__val));
					} catch {}
				}
				val = (long)(1527935698);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							// ane takes a full Int64, unlike the neighbouring llt fields that
							// narrow to Int16.
							this.llt.ane = System.Convert.ToInt64((__val));
					} catch {}
				}
				val = (long)(3242473866);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							this.llt.llz = (bool)(__val);
					} catch {}
				}
				val = (long)(2969766029);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							this.llt.lzd = (bool)(__val);
					} catch {}
				}
				val = (long)(3645302305);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							this.llt.lze = (bool)(__val);
					} catch {}
				}
				val = (long)(904667769);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							this.llt.lzf = (bool)(__val);
					} catch {}
				}
				val = (long)(2431819421);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							this.lmb.lmd = System.Convert.ToInt16((__val));
					} catch {}
				}
				val = (long)(518627256);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							// lmj is replaced by the char array that __toCharArray builds from the
							// string.
							this.lmb.lmh.lmj = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((string)(__val));
					} catch {}
				}
				val = (long)(2750573338);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							// A new __IecString is built for each assignment, replacing whatever
							// lcr object was there before.
							this.lmb.lmh.lcr = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)(__val));
					} catch {}
				}
				val = (long)(2798229494);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							this.lmb.rg.aha = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)(__val));
					} catch {}
				}
				val = (long)(942122628);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							this.lmb.rg.ahb = System.Convert.ToInt16((__val));
					} catch {}
				}
				val = (long)(3057670479);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							this.lmb.rg.agl = System.Convert.ToInt64((__val));
					} catch {}
				}
				val = (long)(4249794590);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							this.lmb.rg.ahc = System.Convert.ToInt64((__val));
					} catch {}
				}
				val = (long)(3675475996);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							this.lmb.rg.ahd = System.Convert.ToInt64((__val));
					} catch {}
				}
				val = (long)(1500670465);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							this.lmb.lmk.lmm = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((string)(__val));
					} catch {}
				}
				val = (long)(637329562);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							this.lmb.lmk.lcr = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)(__val));
					} catch {}
				}
				val = (long)(993465544);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							this.lmb.lmn = System.Convert.ToInt16((__val));
					} catch {}
				}
				val = (long)(743178379);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							this.lmb.lmo = System.Convert.ToInt16((__val));
					} catch {}
				}
				val = (long)(533464156);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							// kxh.lzh is reached through two levels of fields; a null at either
							// level makes this and the following kxh ids fail silently.
							this.kxh.lzh.lzj = (bool)(__val);
					} catch {}
				}
				val = (long)(2825429020);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							this.kxh.lzh.lzk = (bool)(__val);
					} catch {}
				}
				val = (long)(2317034552);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							// The array is stored by reference, not copied, so later changes by
							// the caller are visible here.
							this.kxh.lzh.lnd.lnf = (Lng[])(__val);
					} catch {}
				}
				val = (long)(179174263);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							// lnj is set independently of lnf, so nothing here checks it against
							// the length of the stored array.
							this.kxh.lzh.lnd.lnj = System.Convert.ToInt16((__val));
					} catch {}
				}
				// This id and 2831247615 both write izj; when both are present this one runs last
				// and wins.
				val = (long)(9223372036854775793);
				if(values.ContainsKey(val)) {
					try {
							__val = values[val];
							// A value stored under this id is cast the same way as for 2831247615.
							this.izj = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase)(__val);
					} catch {}
				}
            }
            catch(System.Exception ex)
            {
				// val and __val still hold the last id and value reached, which identifies where
				// the assignment stopped.
				System.Console.WriteLine("Invalid assignment: id = " + val + ", value = " + __val);
                // Only the stack trace is printed, not the exception message.
                System.Console.WriteLine(ex.StackTrace);
            }
        }
        
        /// <summary>
        /// Creates lle or izi only when one of their ids is present and the field is still null, so
        /// existing instances are kept and repeated calls are harmless.
        /// </summary>
        public virtual void CreateAnimationInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
			// val is set before each lookup but the catch below does not print it.
			object val = null;

            try
            {
				// This id is the one SetValuesGeneric uses for lle.dy and lle.ea.
				val = (long)(397264524);
				if (values.ContainsKey(val)) {
					if (null == this.lle ) {
						this.lle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
					}
				}
				// This second id also creates lle, although SetValuesGeneric assigns nothing for
				// it.
				val = (long)(2203921616);
				if (values.ContainsKey(val)) {
					if (null == this.lle ) {
						this.lle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
					}
				}
				// These three ids match the izi.ei.ue, izi.ei.agy and izi.ej assignments in
				// SetValuesGeneric, so any one of them is enough to create izi.
				val = (long)(2880254039);
				if (values.ContainsKey(val)) {
					if (null == this.izi ) {
						this.izi = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
					}
				}
				val = (long)(2496894244);
				if (values.ContainsKey(val)) {
					if (null == this.izi ) {
						this.izi = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
					}
				}
				val = (long)(1992176533);
				if (values.ContainsKey(val)) {
					if (null == this.izi ) {
						this.izi = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
					}
				}
            }
            catch(System.Exception ex)
            {
                // A null values table lands here on the first ContainsKey, and only the stack
                // trace is printed.
                System.Console.WriteLine(ex.StackTrace);
            }
        }
        
        /// <summary>
        /// Checks ids of the mfz settings; no branch creates anything, so the call has no effect
        /// apart from the lookups.
        /// </summary>
        public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
			object val = null;

            try
            {
                // The six ids are the ones SetValuesGeneric uses for the mfu.mfz fields.
                val = (long)(1472280613);
				if (values.ContainsKey(val)) {
				}
                val = (long)(289743102);
				if (values.ContainsKey(val)) {
				}
                val = (long)(3088583634);
				if (values.ContainsKey(val)) {
				}
                val = (long)(3330929250);
				if (values.ContainsKey(val)) {
				}
                val = (long)(1681731600);
				if (values.ContainsKey(val)) {
				}
                val = (long)(4135565798);
				if (values.ContainsKey(val)) {
				}
            }
            catch(System.Exception ex)
            {
                // As in CreateAnimationInstances, only a null table or a failing lookup reaches
                // this handler.
                System.Console.WriteLine(ex.StackTrace);
            }
        }
		
		/// <summary>
		/// Stores the error code in jax, which starts at 0.
		/// </summary>
		public void SetErrorState(long dwError)
		{
			// Any long is accepted as is, with no range check.
			this.jax = dwError;
		}

		/// <summary>
		/// Stores the error text in jay, which starts as "???".
		/// </summary>
		public void SetErrorText(string stError)
		{
			// null is stored as given, replacing the placeholder.
			this.jay = stError;
		}

		/// <summary>
		/// Always returns false after initialising; dqc and baj are not used.
		/// </summary>
		public override bool arm(bool dqc, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Because __init creates new helpers, calling arm on a live element resets ltm, lmp
            // and mfu and loses values applied through SetValuesGeneric.
            this.__init(GlobalContext);
            bool myarm = false;
            return myarm;
        }
        
        public override bool mdr(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Always returns true; the context is not read.
            bool myself = false;
            bool x = false;
            x = true;
            
            myself = x;
            return myself;
        }
        
        public override short mdy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext myGlobalContext = ((__GlobalContext)(GlobalContext));
            short myself = 0;
            short __returnvalue__1441256548 = 0;
            // mfu.mfw equal to 1 selects the element's own mfz values; any other value, including
            // 0, reads the setting from the active visual style.
            if((this.mfu.mfw == 1))
            {
                // Example: with mfw = 1 and mfz.mfs = 12 the result is 12; with mfw = 2 the style
                // entry or its default is returned instead.
                __returnvalue__1441256548 = this.mfu.mfz.mfs;
            }
            else
            {
                // GetDINT returns 50 when the style lacks the key, and DINT_TO_INT narrows the
                // result to a 16-bit short.
                __returnvalue__1441256548 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(myGlobalContext.Visuelembase.Commands.Style.GetDINT("Element-Potentiometer-Common-LabelOffset", 50, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(null)), GlobalContext));
            }
            
            myself = __returnvalue__1441256548;
            return myself;
        }
        
        public override bool lpl(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool myself = false;
            bool x = false;
            // Returns the lty flag as last set through id 381541060, or its initial value from a
            // fresh Ltu.
            x = this.ltm.lty;
            
            myself = x;
            return myself;
        }
        
        public override short mec(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext myGlobalContext = ((__GlobalContext)(GlobalContext));
            short myself = 0;
            short __returnvalue__2133268866 = 0;
            // Same selector as mdy; only the exact value 1 picks the element's own mfz.mfp.
            if((this.mfu.mfw == 1))
            {
                // mfp is already a short, so no conversion is needed on this branch.
                __returnvalue__2133268866 = this.mfu.mfz.mfp;
            }
            else
            {
                // The style default here is 85 when no "NeedleMovement" entry exists.
                __returnvalue__2133268866 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(myGlobalContext.Visuelembase.Commands.Style.GetDINT("Element-Potentiometer-Common-NeedleMovement", 85, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(null)), GlobalContext));
            }
            
            myself = __returnvalue__2133268866;
            return myself;
        }
        
        public override int mej(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The declared result is int, but both style branches pass through DINT_TO_INT, so
            // they return INT-range values widened back to int.
            __GlobalContext myGlobalContext = ((__GlobalContext)(GlobalContext));
            int myself = 0;
            int __returnvalue__2478432352 = 0;
            // When the label type equals Lua.luc, the style setting is used even if mfu.mfw is 1,
            // so the element's own mfz.mfr is ignored in that case.
            if(this.ltm.ltv.lto.Equals(((object)(myGlobalContext.Visuelemmeter.MeterDefaults.DefaultName))))
            {
                // The Lua.luc branch and the fallback branch read the same key with the same
                // default of 15.
                __returnvalue__2478432352 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(myGlobalContext.Visuelembase.Commands.Style.GetDINT("Element-Potentiometer-Common-ScaleLength", 15, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(null)), GlobalContext));
            }
            else
            {
                if((this.mfu.mfw == 1))
                {
                    // The short mfr widens to int without loss.
                    __returnvalue__2478432352 = ((int)(this.mfu.mfz.mfr));
                }
                else
                {
                    __returnvalue__2478432352 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(myGlobalContext.Visuelembase.Commands.Style.GetDINT("Element-Potentiometer-Common-ScaleLength", 15, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(null)), GlobalContext));
                }
            }
            
            myself = __returnvalue__2478432352;
            return myself;
        }
        
        public override float mdp(float dx, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Returns 0 for every dx and does not read the context.
            float myself = 0;
            return myself;
        }
        
        public override bool lra(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext myGlobalContext = ((__GlobalContext)(GlobalContext));
            // The result mirrors the ltm.ltv.lto test used by mej, maa, log and mes, so a caller
            // can tell which source those getters use.
            bool myself = false;
            bool __returnvalue__3482207456 = false;
            // True only when the label type equals Lua.luc, the same test that makes mej, maa, log
            // and mes use style values.
            if(this.ltm.ltv.lto.Equals(((object)(myGlobalContext.Visuelemmeter.MeterDefaults.DefaultName))))
            {
                __returnvalue__3482207456 = true;
            }
            else
            {
                __returnvalue__3482207456 = false;
            }
            
            myself = __returnvalue__3482207456;
            return myself;
        }
        
        public override short mei(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short myself = 0;
            short x = 0;
            // mft is returned directly, with no mfu.mfw check and no style fallback, unlike the
            // mfz getters.
            x = this.lmp.mft;
            
            myself = x;
            return myself;
        }
        
        public override PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString log(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext myGlobalContext = ((__GlobalContext)(GlobalContext));
            // Each call builds a new __IecString for its result and fills it through __MOVE.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString myself = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString __returnvalue__726775246 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString __tmpVar__3 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            // With Lua.luc the name is built from the style prefix "__VisualizationStyle." plus
            // the text that lue derives from ltm.lto; otherwise lud and any other value pass
            // through as given.
            if(this.ltm.ltv.lto.Equals(((object)(myGlobalContext.Visuelemmeter.MeterDefaults.DefaultName))))
            {
                // lue receives ltm.lto, the outer label text, not ltm.ltv.lto.
                __tmpVar__3.__MOVE(myGlobalContext.Visuelembase.lue(this.ltm.lto, GlobalContext));
                __returnvalue__726775246.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT("__VisualizationStyle.", __tmpVar__3));
            }
            else
            {
                // Comparing against MeterDefaults.EmptyText and returning that text produces the
                // same text as the final branch would.
                if(this.ltm.ltv.lto.Equals(((object)(myGlobalContext.Visuelemmeter.MeterDefaults.EmptyText))))
                {
                    __returnvalue__726775246.__MOVE(myGlobalContext.Visuelemmeter.MeterDefaults.EmptyText);
                }
                else
                {
                    __returnvalue__726775246.__MOVE(this.ltm.ltv.lto);
                }
            }
            
            myself.__MOVE(__returnvalue__726775246);
            return myself;
        }
        
        public override short maa(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext myGlobalContext = ((__GlobalContext)(GlobalContext));
            short myself = 0;
            short __returnvalue__1077957304 = 0;
            // Same precedence as in mej: Lua.luc forces the style value
            // "Element-Potentiometer-Common-ScaleMovement" (default 64) before mfu.mfw is checked.
            if(this.ltm.ltv.lto.Equals(((object)(myGlobalContext.Visuelemmeter.MeterDefaults.DefaultName))))
            {
                __returnvalue__1077957304 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(myGlobalContext.Visuelembase.Commands.Style.GetDINT("Element-Potentiometer-Common-ScaleMovement", 64, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(null)), GlobalContext));
            }
            else
            {
                if((this.mfu.mfw == 1))
                {
                    // With mfw = 1 the element's own mfq is used, for example 40 returns 40.
                    __returnvalue__1077957304 = this.mfu.mfz.mfq;
                }
                else
                {
                    __returnvalue__1077957304 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(myGlobalContext.Visuelembase.Commands.Style.GetDINT("Element-Potentiometer-Common-ScaleMovement", 64, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(null)), GlobalContext));
                }
            }
            
            myself = __returnvalue__1077957304;
            return myself;
        }
        
        /// <summary>
        /// Has no effect; the element adds no behaviour for this step.
        /// </summary>
        public override void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        
        public override long mes(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext myGlobalContext = ((__GlobalContext)(GlobalContext));
            long myself = 0;
            long __returnvalue__3913004262 = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString __tmpVar__4 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            long __tmpVar__5 = 0;
            // The same ltm.ltv.lto test as in mej decides between the style value and ltm.ltv.ltx.
            if(this.ltm.ltv.lto.Equals(((object)(myGlobalContext.Visuelemmeter.MeterDefaults.DefaultName))))
            {
                // The style key text is taken from the shared __lit61 literal on __GlobalContext
                // rather than written inline like the other keys.
                __tmpVar__4.__MOVE(__GlobalContext.__lit61);
                // The wrapper starts from __tmpVar__5, which is 0 here.
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper __tmpWrapper__5 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
                __tmpWrapper__5.value = __tmpVar__5;
                // GetUDINT takes the key text from __lit61 and falls back to 4286578943 when the
                // style has no entry; the wrapper carries an extra out value that is copied back
                // but not used.
                long __tmpResult__6 = myGlobalContext.Visuelembase.Commands.Style.GetUDINT(__tmpVar__4.GetString(), 4286578943L, __tmpWrapper__5, GlobalContext);
                __tmpVar__5 = __tmpWrapper__5.value;
                // Masking keeps only the low 32 bits so the long holds an unsigned 32-bit value;
                // for example 0x1FFFFFFFF becomes 0xFFFFFFFF.
                __returnvalue__3913004262 = __tmpResult__6 & 0xFFFFFFFFL;
            }
            else
            {
                // ltx is set from a long in SetValuesGeneric and can exceed 32 bits or be
                // negative; the mask turns -1 into 4294967295.
                __returnvalue__3913004262 = this.ltm.ltv.ltx & 0xFFFFFFFFL;
            }
            
            // The mask is applied again on the combined result, so both branches return a value in
            // the range 0 to 4294967295.
            myself = __returnvalue__3913004262 & 0xFFFFFFFFL;
            return myself;
        }
        
        /// <summary>
        /// Returns false for any baj and context.
        /// </summary>
        public override bool arn(bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool myself = false;
            return myself;
        }
        
        public override short lzq(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext myGlobalContext = ((__GlobalContext)(GlobalContext));
            short myself = 0;
            short __returnvalue__1510144432 = 0;
            // Only an mfw of exactly 1 selects mfz.ua; any other value reads the style.
            if((this.mfu.mfw == 1))
            {
                // ua is passed through unchanged, including negative values.
                __returnvalue__1510144432 = this.mfu.mfz.ua;
            }
            else
            {
                // The style default is 0, so without an entry the offset is none.
                __returnvalue__1510144432 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(myGlobalContext.Visuelembase.Commands.Style.GetDINT("Element-Potentiometer-Common-OriginalOffset", 0, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(null)), GlobalContext));
            }
            
            myself = __returnvalue__1510144432;
            return myself;
        }
    }
}
