/*
 * Holds the colour and look settings for a date and time element and hands them to callers.
 * Construction goes through arm and __init, which zero the numeric fields and give every
 * FilledColorScheme and ElementLook field its own new object. Initialize then fills the colours
 * for a style number, mixing Style.GetColor lookups with fixed colour constants and values derived
 * from earlier assignments. Callers read the results through one-line accessors: some return the
 * stored object itself, some a deep copy, and the Int64 ones the low 32 bits of a colour word.
 * __getDeepCopy and __MOVE copy a whole instance without sharing nested objects.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	/// <summary>
	/// Settings block for a date and time element. It is FilledColorScheme and ElementLook colour and layout objects plus
	/// 32-bit colour words stored in long fields. Initialize fills it for a visual style, and the
	/// accessors hand it out.
	/// </summary>
	public class Ttc
	{
		/// <summary>
		/// Style selector, copied from Initialize's twe argument. The values 8, 9 and 10 each pick
		/// their own branch in Initialize, and any other value takes the default branch.
		/// </summary>
		public short axi;
		public __Generated.visuelembase.FilledColorScheme qlk;
		public __Generated.visuelembase.FilledColorScheme ttd;
		public __Generated.visuelembase.FilledColorScheme tte;
		public __Generated.visuelembase.FilledColorScheme hnu;
		public __Generated.visuelembase.FilledColorScheme ttf;
		public __Generated.visuelembase.FilledColorScheme ttg;
		public __Generated.visuelembase.FilledColorScheme tth;
		/// <summary>
		/// Colour word that Initialize sets to the masked gray constant and mirrors into
		/// ttj.PrimaryColor. tvm returns its low 32 bits.
		/// </summary>
		public long tti;
		public __Generated.visuelembase.FilledColorScheme ttj;
		/// <summary>
		/// Colour word that Initialize sets to the masked silver constant and mirrors into
		/// ttl.PrimaryColor. tvp returns its low 32 bits.
		/// </summary>
		public long ttk;
		public __Generated.visuelembase.FilledColorScheme ttl;
		/// <summary>
		/// Colour word that Initialize sets to the masked red constant. tvq returns its low 32
		/// bits.
		/// </summary>
		public long ttm;
		public __Generated.visuelembase.FilledColorScheme ttn;
		public __Generated.visuelembase.FilledColorScheme tto;
		public __Generated.visuelembase.FilledColorScheme ttp;
		public __Generated.visuelembase.FilledColorScheme ttq;
		public __Generated.visuelembase.FilledColorScheme ttr;
		public __Generated.visuelembase.FilledColorScheme tts;
		public __Generated.visuelembase.ElementLook ttt;
		public __Generated.visuelembase.ElementLook ttu;
		public __Generated.visuelembase.ElementLook qll;
		/// <summary>
		/// tvy hands out a copy of this object, so what callers get is whatever __init or __MOVE
		/// left here.
		/// </summary>
		public __Generated.visuelembase.ElementLook ttv;
		public __Generated.visuelembase.ElementLook ttw;
		public __Generated.visuelembase.ElementLook ttx;
		public __Generated.visuelembase.ElementLook tty;
		public __Generated.visuelembase.ElementLook ttz;
		public __Generated.visuelembase.ElementLook tua;
		/// <summary>
		/// tub, hnq and mme are written only in the axi 8 branch of Initialize. For any other style
		/// they keep their earlier values: 0 after __init, or the values from a previous Initialize
		/// or __MOVE.
		/// </summary>
		public long tub;
		public long hnq;
		public long mme;
		/// <summary>
		/// The constructor runs arm, which runs __init, so every FilledColorScheme and ElementLook field is non-null right
		/// after construction.
		/// </summary>
		public Ttc(IGlobalContext GlobalContext)
		{
			// The cast needs GlobalContext to be a __GlobalContext or null. Any other
			// IGlobalContext implementation throws InvalidCastException here, before any field is
			// set.
			__GlobalContext __getter = (__GlobalContext) GlobalContext;
			// After this call every colour word is 0 and every object slot holds a default
			// instance. Colours only become meaningful once Initialize runs.
			this.arm(false, false, GlobalContext);
		}
		
		/// <summary>
		/// Resets every field to zero and creates fresh FilledColorScheme and ElementLook objects. After this call, no
		/// object is shared with any earlier state of this instance.
		/// </summary>
		public virtual void __init(IGlobalContext GlobalContext)
		{
			// Same cast as in the constructor, so a mismatched context throws before any field is
			// reset.
			__GlobalContext __getter = (__GlobalContext) GlobalContext;
			// The long colour words return to 0 and each object slot gets a brand-new instance.
			// Until Initialize runs again, the Int64 accessors return 0.
			this.axi = (System.Int16) (0);
			this.qlk = new __Generated.visuelembase.FilledColorScheme(GlobalContext);
			this.ttd = new __Generated.visuelembase.FilledColorScheme(GlobalContext);
			this.tte = new __Generated.visuelembase.FilledColorScheme(GlobalContext);
			this.hnu = new __Generated.visuelembase.FilledColorScheme(GlobalContext);
			this.ttf = new __Generated.visuelembase.FilledColorScheme(GlobalContext);
			this.ttg = new __Generated.visuelembase.FilledColorScheme(GlobalContext);
			this.tth = new __Generated.visuelembase.FilledColorScheme(GlobalContext);
			this.tti = (System.Int64) (0L);
			this.ttj = new __Generated.visuelembase.FilledColorScheme(GlobalContext);
			this.ttk = (System.Int64) (0L);
			this.ttl = new __Generated.visuelembase.FilledColorScheme(GlobalContext);
			this.ttm = (System.Int64) (0L);
			this.ttn = new __Generated.visuelembase.FilledColorScheme(GlobalContext);
			this.tto = new __Generated.visuelembase.FilledColorScheme(GlobalContext);
			this.ttp = new __Generated.visuelembase.FilledColorScheme(GlobalContext);
			this.ttq = new __Generated.visuelembase.FilledColorScheme(GlobalContext);
			this.ttr = new __Generated.visuelembase.FilledColorScheme(GlobalContext);
			this.tts = new __Generated.visuelembase.FilledColorScheme(GlobalContext);
			this.ttt = new __Generated.visuelembase.ElementLook(GlobalContext);
			this.ttu = new __Generated.visuelembase.ElementLook(GlobalContext);
			this.qll = new __Generated.visuelembase.ElementLook(GlobalContext);
			this.ttv = new __Generated.visuelembase.ElementLook(GlobalContext);
			this.ttw = new __Generated.visuelembase.ElementLook(GlobalContext);
			this.ttx = new __Generated.visuelembase.ElementLook(GlobalContext);
			this.tty = new __Generated.visuelembase.ElementLook(GlobalContext);
			this.ttz = new __Generated.visuelembase.ElementLook(GlobalContext);
			this.tua = new __Generated.visuelembase.ElementLook(GlobalContext);
			this.tub = (System.Int64) (0L);
			this.hnq = (System.Int64) (0L);
			this.mme = (System.Int64) (0L);
		}
		
		/// <summary>
		/// The copy is built through the constructor, so it is fully initialised before __MOVE
		/// overwrites it. The copy shares no FilledColorScheme or ElementLook objects with this instance.
		/// </summary>
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __getter = (__GlobalContext) GlobalContext;
			// The constructor's freshly created nested objects are replaced wholesale by __MOVE,
			// so the returned copy holds only copies of this instance's state.
			__Generated.visuelemsdatetime.Ttc __dcpy = new __Generated.visuelemsdatetime.Ttc(GlobalContext);
			__dcpy.__MOVE(this, GlobalContext);
			return __dcpy;
		}
		
		/// <summary>
		/// Copies numeric fields by value and deep-copies each FilledColorScheme and ElementLook, so later changes to the
		/// source never reach this instance. obj must be a Ttc or the cast throws. A null FilledColorScheme or ElementLook
		/// in the source makes the call throw.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			// Each target field is written only from the matching source field. If obj is this
			// same instance, each nested object is simply replaced by a copy of itself.
			__Generated.visuelemsdatetime.Ttc __mv_var = (__Generated.visuelemsdatetime.Ttc) obj;
			this.axi = (System.Int16) (__mv_var.axi);
			this.qlk = (__Generated.visuelembase.FilledColorScheme) (__mv_var.qlk.__getDeepCopy(GlobalContext));
			this.ttd = (__Generated.visuelembase.FilledColorScheme) (__mv_var.ttd.__getDeepCopy(GlobalContext));
			this.tte = (__Generated.visuelembase.FilledColorScheme) (__mv_var.tte.__getDeepCopy(GlobalContext));
			this.hnu = (__Generated.visuelembase.FilledColorScheme) (__mv_var.hnu.__getDeepCopy(GlobalContext));
			this.ttf = (__Generated.visuelembase.FilledColorScheme) (__mv_var.ttf.__getDeepCopy(GlobalContext));
			this.ttg = (__Generated.visuelembase.FilledColorScheme) (__mv_var.ttg.__getDeepCopy(GlobalContext));
			this.tth = (__Generated.visuelembase.FilledColorScheme) (__mv_var.tth.__getDeepCopy(GlobalContext));
			this.tti = (System.Int64) (__mv_var.tti);
			this.ttj = (__Generated.visuelembase.FilledColorScheme) (__mv_var.ttj.__getDeepCopy(GlobalContext));
			this.ttk = (System.Int64) (__mv_var.ttk);
			this.ttl = (__Generated.visuelembase.FilledColorScheme) (__mv_var.ttl.__getDeepCopy(GlobalContext));
			this.ttm = (System.Int64) (__mv_var.ttm);
			this.ttn = (__Generated.visuelembase.FilledColorScheme) (__mv_var.ttn.__getDeepCopy(GlobalContext));
			this.tto = (__Generated.visuelembase.FilledColorScheme) (__mv_var.tto.__getDeepCopy(GlobalContext));
			this.ttp = (__Generated.visuelembase.FilledColorScheme) (__mv_var.ttp.__getDeepCopy(GlobalContext));
			this.ttq = (__Generated.visuelembase.FilledColorScheme) (__mv_var.ttq.__getDeepCopy(GlobalContext));
			this.ttr = (__Generated.visuelembase.FilledColorScheme) (__mv_var.ttr.__getDeepCopy(GlobalContext));
			this.tts = (__Generated.visuelembase.FilledColorScheme) (__mv_var.tts.__getDeepCopy(GlobalContext));
			this.ttt = (__Generated.visuelembase.ElementLook) (__mv_var.ttt.__getDeepCopy(GlobalContext));
			this.ttu = (__Generated.visuelembase.ElementLook) (__mv_var.ttu.__getDeepCopy(GlobalContext));
			this.qll = (__Generated.visuelembase.ElementLook) (__mv_var.qll.__getDeepCopy(GlobalContext));
			this.ttv = (__Generated.visuelembase.ElementLook) (__mv_var.ttv.__getDeepCopy(GlobalContext));
			this.ttw = (__Generated.visuelembase.ElementLook) (__mv_var.ttw.__getDeepCopy(GlobalContext));
			this.ttx = (__Generated.visuelembase.ElementLook) (__mv_var.ttx.__getDeepCopy(GlobalContext));
			this.tty = (__Generated.visuelembase.ElementLook) (__mv_var.tty.__getDeepCopy(GlobalContext));
			this.ttz = (__Generated.visuelembase.ElementLook) (__mv_var.ttz.__getDeepCopy(GlobalContext));
			this.tua = (__Generated.visuelembase.ElementLook) (__mv_var.tua.__getDeepCopy(GlobalContext));
			this.tub = (System.Int64) (__mv_var.tub);
			this.hnq = (System.Int64) (__mv_var.hnq);
			this.mme = (System.Int64) (__mv_var.mme);
		}
		
		/// <summary>
		/// Re-runs __init and returns false. Calling it on a live instance discards everything
		/// Initialize set, and Initialize must run again to restore the colours.
		/// </summary>
		public virtual System.Boolean arm(System.Boolean cyt, System.Boolean baj, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			System.Boolean __arm_ret = (System.Boolean) (false);
			return __arm_ret;
		}
		
		public virtual __Generated.visuelembase.FilledColorScheme tvd(IGlobalContext GlobalContext)
		{
			// Returns the ttj object itself, not a copy, so changes made by the caller show up in
			// this instance. After __MOVE or arm replaces ttj, a previously returned reference no
			// longer tracks the field.
			__Generated.visuelembase.FilledColorScheme __tmp_ret = null;
			__Generated.visuelembase.FilledColorScheme value = null;
			value = this.ttj;
			__tmp_ret = value;
			return __tmp_ret;
		}
		
		public virtual __Generated.visuelembase.ElementLook tve(IGlobalContext GlobalContext)
		{
			// Both new objects created here are overwritten before use. The result is a copy of a
			// copy of ttu and shares no object with this instance.
			__Generated.visuelembase.ElementLook __tmp_ret = new __Generated.visuelembase.ElementLook(GlobalContext);
			__Generated.visuelembase.ElementLook value = new __Generated.visuelembase.ElementLook(GlobalContext);
			value = (__Generated.visuelembase.ElementLook) (this.ttu.__getDeepCopy(GlobalContext));
			__tmp_ret = (__Generated.visuelembase.ElementLook) (value.__getDeepCopy(GlobalContext));
			return __tmp_ret;
		}
		
		public virtual __Generated.visuelembase.FilledColorScheme tvf(IGlobalContext GlobalContext)
		{
			// Returns an independent copy of ttf. For axi 10 that copy holds the AdjustBrightness
			// results, and for every other style it holds the gray pair.
			__Generated.visuelembase.FilledColorScheme __tmp_ret = new __Generated.visuelembase.FilledColorScheme(GlobalContext);
			__Generated.visuelembase.FilledColorScheme value = new __Generated.visuelembase.FilledColorScheme(GlobalContext);
			value = (__Generated.visuelembase.FilledColorScheme) (this.ttf.__getDeepCopy(GlobalContext));
			__tmp_ret = (__Generated.visuelembase.FilledColorScheme) (value.__getDeepCopy(GlobalContext));
			return __tmp_ret;
		}
		
		public virtual __Generated.visuelembase.ElementLook tvg(IGlobalContext GlobalContext)
		{
			// Returns the live tua object, so edits by the caller change this instance's settings.
			__Generated.visuelembase.ElementLook __tmp_ret = null;
			__Generated.visuelembase.ElementLook value = null;
			value = this.tua;
			__tmp_ret = value;
			return __tmp_ret;
		}
		
		public virtual __Generated.visuelembase.FilledColorScheme tvh(IGlobalContext GlobalContext)
		{
			// Returns the live ttp object. With axi 8 its colours equal mme; otherwise they are
			// red and white.
			__Generated.visuelembase.FilledColorScheme __tmp_ret = null;
			__Generated.visuelembase.FilledColorScheme value = null;
			value = this.ttp;
			__tmp_ret = value;
			return __tmp_ret;
		}
		
		public virtual __Generated.visuelembase.FilledColorScheme tvi(IGlobalContext GlobalContext)
		{
			// Returns an independent copy of ttr. Only ttr.PrimaryColor is ever set by Initialize.
			__Generated.visuelembase.FilledColorScheme __tmp_ret = new __Generated.visuelembase.FilledColorScheme(GlobalContext);
			__Generated.visuelembase.FilledColorScheme value = new __Generated.visuelembase.FilledColorScheme(GlobalContext);
			value = (__Generated.visuelembase.FilledColorScheme) (this.ttr.__getDeepCopy(GlobalContext));
			__tmp_ret = (__Generated.visuelembase.FilledColorScheme) (value.__getDeepCopy(GlobalContext));
			return __tmp_ret;
		}
		
		public virtual __Generated.visuelembase.ElementLook tvj(IGlobalContext GlobalContext)
		{
			// Returns an independent copy of ttw, which Initialize sets to Version 1 with ValueA
			// and ValueB both 0.
			__Generated.visuelembase.ElementLook __tmp_ret = new __Generated.visuelembase.ElementLook(GlobalContext);
			__Generated.visuelembase.ElementLook value = new __Generated.visuelembase.ElementLook(GlobalContext);
			value = (__Generated.visuelembase.ElementLook) (this.ttw.__getDeepCopy(GlobalContext));
			__tmp_ret = (__Generated.visuelembase.ElementLook) (value.__getDeepCopy(GlobalContext));
			return __tmp_ret;
		}
		
		public virtual __Generated.visuelembase.FilledColorScheme tvk(IGlobalContext GlobalContext)
		{
			// Returns an independent copy of ttd, whose colours depend on the style branch taken
			// in Initialize.
			__Generated.visuelembase.FilledColorScheme __tmp_ret = new __Generated.visuelembase.FilledColorScheme(GlobalContext);
			__Generated.visuelembase.FilledColorScheme value = new __Generated.visuelembase.FilledColorScheme(GlobalContext);
			value = (__Generated.visuelembase.FilledColorScheme) (this.ttd.__getDeepCopy(GlobalContext));
			__tmp_ret = (__Generated.visuelembase.FilledColorScheme) (value.__getDeepCopy(GlobalContext));
			return __tmp_ret;
		}
		
		public virtual __Generated.visuelembase.FilledColorScheme tvl(IGlobalContext GlobalContext)
		{
			// Returns an independent copy of tts. Initialize sets only its PrimaryColor, to gray.
			__Generated.visuelembase.FilledColorScheme __tmp_ret = new __Generated.visuelembase.FilledColorScheme(GlobalContext);
			__Generated.visuelembase.FilledColorScheme value = new __Generated.visuelembase.FilledColorScheme(GlobalContext);
			value = (__Generated.visuelembase.FilledColorScheme) (this.tts.__getDeepCopy(GlobalContext));
			__tmp_ret = (__Generated.visuelembase.FilledColorScheme) (value.__getDeepCopy(GlobalContext));
			return __tmp_ret;
		}
		
		public virtual System.Int64 tvm(IGlobalContext GlobalContext)
		{
			System.Int64 __tmp_ret = (System.Int64) (0L);
			System.Int64 value = (System.Int64) (0L);
			// Masking with 4294967295 keeps bits 0 to 31. If tti held -1, the result is
			// 4294967295; if it held 4294967312, the result is 16. The second mask changes
			// nothing, since value is already in range.
			value = (System.Int64) ((this.tti) & (System.Int64) (4294967295L));
			__tmp_ret = (System.Int64) ((value) & (System.Int64) (4294967295L));
			return __tmp_ret;
		}
		
		public virtual __Generated.visuelembase.FilledColorScheme tvn(IGlobalContext GlobalContext)
		{
			__Generated.visuelembase.FilledColorScheme __tmp_ret = null;
			__Generated.visuelembase.FilledColorScheme value = null;
			// Returns the live tto object. With axi 8 both its colours follow ttg.SecondaryColor;
			// otherwise they are red and silver.
			value = this.tto;
			__tmp_ret = value;
			return __tmp_ret;
		}
		
		public virtual __Generated.visuelembase.FilledColorScheme tvo(IGlobalContext GlobalContext)
		{
			__Generated.visuelembase.FilledColorScheme __tmp_ret = new __Generated.visuelembase.FilledColorScheme(GlobalContext);
			__Generated.visuelembase.FilledColorScheme value = new __Generated.visuelembase.FilledColorScheme(GlobalContext);
			// Returns an independent copy of hnu, whose colours come from the style branch in
			// Initialize.
			value = (__Generated.visuelembase.FilledColorScheme) (this.hnu.__getDeepCopy(GlobalContext));
			__tmp_ret = (__Generated.visuelembase.FilledColorScheme) (value.__getDeepCopy(GlobalContext));
			return __tmp_ret;
		}
		
		public virtual System.Int64 tvp(IGlobalContext GlobalContext)
		{
			System.Int64 __tmp_ret = (System.Int64) (0L);
			System.Int64 value = (System.Int64) (0L);
			// Same low-32-bit masking as tvm, applied to ttk, which is silver after Initialize.
			value = (System.Int64) ((this.ttk) & (System.Int64) (4294967295L));
			__tmp_ret = (System.Int64) ((value) & (System.Int64) (4294967295L));
			return __tmp_ret;
		}
		
		public virtual void alb(IGlobalContext GlobalContext)
		{
		}
		
		public virtual System.Int64 tvq(IGlobalContext GlobalContext)
		{
			System.Int64 __tmp_ret = (System.Int64) (0L);
			System.Int64 value = (System.Int64) (0L);
			// Same low-32-bit masking as tvm, applied to ttm, which is red after Initialize.
			value = (System.Int64) ((this.ttm) & (System.Int64) (4294967295L));
			__tmp_ret = (System.Int64) ((value) & (System.Int64) (4294967295L));
			return __tmp_ret;
		}
		
		public virtual System.Int64 htc(IGlobalContext GlobalContext)
		{
			System.Int64 __tmp_ret = (System.Int64) (0L);
			System.Int64 value = (System.Int64) (0L);
			// mme is set only in the axi 8 branch, so this returns 0 after a fresh construction
			// followed by any other style.
			value = (System.Int64) ((this.mme) & (System.Int64) (4294967295L));
			__tmp_ret = (System.Int64) ((value) & (System.Int64) (4294967295L));
			return __tmp_ret;
		}
		
		public virtual __Generated.visuelembase.FilledColorScheme qlo(IGlobalContext GlobalContext)
		{
			__Generated.visuelembase.FilledColorScheme __tmp_ret = new __Generated.visuelembase.FilledColorScheme(GlobalContext);
			__Generated.visuelembase.FilledColorScheme value = new __Generated.visuelembase.FilledColorScheme(GlobalContext);
			// Returns an independent copy of qlk, which is red and white after Initialize for
			// every style.
			value = (__Generated.visuelembase.FilledColorScheme) (this.qlk.__getDeepCopy(GlobalContext));
			__tmp_ret = (__Generated.visuelembase.FilledColorScheme) (value.__getDeepCopy(GlobalContext));
			return __tmp_ret;
		}
		
		public virtual __Generated.visuelembase.ElementLook tvr(IGlobalContext GlobalContext)
		{
			__Generated.visuelembase.ElementLook __tmp_ret = null;
			__Generated.visuelembase.ElementLook value = null;
			// Returns the live tty object, so edits by the caller change this instance.
			value = this.tty;
			__tmp_ret = value;
			return __tmp_ret;
		}
		
		/// <summary>
		/// Returns a new default ElementLook. It is built from a fresh object and never from a field of this
		/// instance.
		/// </summary>
		public virtual __Generated.visuelembase.ElementLook tvs(IGlobalContext GlobalContext)
		{
			__Generated.visuelembase.ElementLook __tmp_ret = new __Generated.visuelembase.ElementLook(GlobalContext);
			__Generated.visuelembase.ElementLook value = new __Generated.visuelembase.ElementLook(GlobalContext);
			__tmp_ret = (__Generated.visuelembase.ElementLook) (value.__getDeepCopy(GlobalContext));
			return __tmp_ret;
		}
		
		public virtual void Initialize(System.Int16 twe, IGlobalContext GlobalContext)
		{
			// Same context cast as the other methods. The cast result gives access to the
			// Visuelembase constants, style keys and Style.GetColor.
			__GlobalContext __getter = (__GlobalContext) GlobalContext;
			// bd is only used in the default branch, to derive the second colours from
			// ttd.PrimaryColor.
			CounterSample bd = new CounterSample(GlobalContext);
			System.Int64 firstDerived = 0L;
			System.Int64 secondDerived = 0L;
			// lookupState starts at 0 and is threaded through every GetColor call. Each call
			// receives, in a LongWrapper, the value left by the previous call and writes back its
			// own, so reordering the lookups changes what each call sees.
			System.Int64 lookupState = 0L;
			// The branch is chosen from this value. For example, twe 9 runs only the axi 9 block
			// plus the shared block below it, while twe 3 or 0 takes the default branch.
			this.axi = (System.Int16) (twe);
			// ttf starts gray for every style. Only the axi 10 branch overwrites both of its
			// colours later.
			this.ttf.SecondaryColor = (System.Int64) ((__getter.Visuelembase.Constants2.ColorArgbGray) & (System.Int64) (4294967295L));
			this.ttf.PrimaryColor = (System.Int64) ((__getter.Visuelembase.Constants2.ColorArgbGray) & (System.Int64) (4294967295L));
			if ((this.axi == 8))
			{
				// Style 8 does five lookups in a fixed order (mme, tub, hnq, ttg, ttd). Its
				// remaining colours are copied from those results instead of from fixed constants.
				LongWrapper wrapperMme = new LongWrapper();
				wrapperMme.value = lookupState;
				System.Int64 colorMme = (System.Int64) (__getter.Visuelembase.Commands.Style.GetColor(__getter.Visuelembase.Gpg.gpl.GetString(), (System.Int64) (4290690750L), wrapperMme, GlobalContext));
				lookupState = wrapperMme.value;
				// Every stored colour is masked to its low 32 bits. A GetColor result of -1, for
				// instance, is stored as 4294967295.
				this.mme = (System.Int64) ((colorMme) & (System.Int64) (4294967295L));
				LongWrapper wrapperTub = new LongWrapper();
				wrapperTub.value = lookupState;
				System.Int64 colorTub = (System.Int64) (__getter.Visuelembase.Commands.Style.GetColor(__getter.Visuelembase.Gpg.gpn.GetString(), (System.Int64) (4293322470L), wrapperTub, GlobalContext));
				lookupState = wrapperTub.value;
				this.tub = (System.Int64) ((colorTub) & (System.Int64) (4294967295L));
				LongWrapper wrapperHnq = new LongWrapper();
				wrapperHnq.value = lookupState;
				System.Int64 colorHnq = (System.Int64) (__getter.Visuelembase.Commands.Style.GetColor(__getter.Visuelembase.Gpg.gpo.GetString(), (System.Int64) (4288059030L), wrapperHnq, GlobalContext));
				lookupState = wrapperHnq.value;
				this.hnq = (System.Int64) ((colorHnq) & (System.Int64) (4294967295L));
				LongWrapper wrapperTtg = new LongWrapper();
				wrapperTtg.value = lookupState;
				System.Int64 colorTtg = (System.Int64) (__getter.Visuelembase.Commands.Style.GetColor(__getter.Visuelembase.StyleKeys.ElementControlHighlightColor.GetString(), (System.Int64) (4278252543L), wrapperTtg, GlobalContext));
				lookupState = wrapperTtg.value;
				this.ttg.SecondaryColor = (System.Int64) ((colorTtg) & (System.Int64) (4294967295L));
				// Primary is copied from secondary, so both ttg colours equal the single looked-up
				// value.
				this.ttg.PrimaryColor = (System.Int64) ((this.ttg.SecondaryColor) & (System.Int64) (4294967295L));
				LongWrapper wrapperTtd = new LongWrapper();
				wrapperTtd.value = lookupState;
				System.Int64 colorTtd = (System.Int64) (__getter.Visuelembase.Commands.Style.GetColor(__getter.Visuelembase.Gpg.gpm.GetString(), (System.Int64) (4283453520L), wrapperTtd, GlobalContext));
				lookupState = wrapperTtd.value;
				this.ttd.PrimaryColor = (System.Int64) ((colorTtd) & (System.Int64) (4294967295L));
				this.ttd.SecondaryColor = (System.Int64) ((this.ttd.PrimaryColor) & (System.Int64) (4294967295L));
				// tte reads tub, so the tub lookup above must run first. Both tte colours take the
				// same value.
				this.tte.PrimaryColor = (System.Int64) ((this.tub) & (System.Int64) (4294967295L));
				this.tte.SecondaryColor = (System.Int64) ((this.tub) & (System.Int64) (4294967295L));
				// hnu copies ttd.PrimaryColor, so it must follow the ttd assignment on the lines
				// above.
				this.hnu.SecondaryColor = (System.Int64) ((this.ttd.PrimaryColor) & (System.Int64) (4294967295L));
				this.hnu.PrimaryColor = (System.Int64) ((this.ttd.PrimaryColor) & (System.Int64) (4294967295L));
				// ttr reads hnu.PrimaryColor, so it must come after hnu is set. This branch skips
				// the shared block further down, leaving ttq and ttr.SecondaryColor at their
				// earlier values.
				this.ttr.PrimaryColor = (System.Int64) ((this.hnu.PrimaryColor) & (System.Int64) (4294967295L));
				this.ttp.PrimaryColor = (System.Int64) ((this.mme) & (System.Int64) (4294967295L));
				this.ttp.SecondaryColor = (System.Int64) ((this.mme) & (System.Int64) (4294967295L));
				// tto takes the highlight colour held in ttg.SecondaryColor for both of its
				// colours.
				this.tto.PrimaryColor = (System.Int64) ((this.ttg.SecondaryColor) & (System.Int64) (4294967295L));
				this.tto.SecondaryColor = (System.Int64) ((this.ttg.SecondaryColor) & (System.Int64) (4294967295L));
			}
			else
			{
				// Style 9 looks up separate frame and background keys, so ttd's two colours can
				// differ here, unlike in branch 8.
				if ((this.axi == 9))
				{
					LongWrapper wrapperTtdQv = new LongWrapper();
					wrapperTtdQv.value = lookupState;
					System.Int64 colorTtdQv = (System.Int64) (__getter.Visuelembase.Commands.Style.GetColor(__getter.Visuelembase.StyleKeys.ElementFrameColor.GetString(), (System.Int64) (4291611852L), wrapperTtdQv, GlobalContext));
					lookupState = wrapperTtdQv.value;
					this.ttd.PrimaryColor = (System.Int64) ((colorTtdQv) & (System.Int64) (4294967295L));
					LongWrapper wrapperTtdAgp = new LongWrapper();
					wrapperTtdAgp.value = lookupState;
					System.Int64 colorTtdAgp = (System.Int64) (__getter.Visuelembase.Commands.Style.GetColor(__getter.Visuelembase.StyleKeys.ElementBackgroundColor.GetString(), (System.Int64) (4294967295L), wrapperTtdAgp, GlobalContext));
					lookupState = wrapperTtdAgp.value;
					this.ttd.SecondaryColor = (System.Int64) ((colorTtdAgp) & (System.Int64) (4294967295L));
					LongWrapper wrapperTte = new LongWrapper();
					wrapperTte.value = lookupState;
					// This uses the same gpn key as branch 8, but with a different literal, and
					// stores the result in both tte colours instead of in tub.
					System.Int64 colorTte = (System.Int64) (__getter.Visuelembase.Commands.Style.GetColor(__getter.Visuelembase.Gpg.gpn.GetString(), (System.Int64) (4291611852L), wrapperTte, GlobalContext));
					lookupState = wrapperTte.value;
					this.tte.PrimaryColor = (System.Int64) ((colorTte) & (System.Int64) (4294967295L));
					this.tte.SecondaryColor = (System.Int64) ((this.tte.PrimaryColor) & (System.Int64) (4294967295L));
					LongWrapper wrapperHnu = new LongWrapper();
					wrapperHnu.value = lookupState;
					// A single arrow-colour lookup feeds both hnu colours, with primary copied
					// from secondary.
					System.Int64 colorHnu = (System.Int64) (__getter.Visuelembase.Commands.Style.GetColor(__getter.Visuelembase.StyleKeys.ElementControlArrowColor.GetString(), (System.Int64) (4282795590L), wrapperHnu, GlobalContext));
					lookupState = wrapperHnu.value;
					this.hnu.SecondaryColor = (System.Int64) ((colorHnu) & (System.Int64) (4294967295L));
					this.hnu.PrimaryColor = (System.Int64) ((this.hnu.SecondaryColor) & (System.Int64) (4294967295L));
					LongWrapper wrapperTtg = new LongWrapper();
					wrapperTtg.value = lookupState;
					// The ttg lookup uses the same key and literal as in branch 8.
					System.Int64 colorTtg = (System.Int64) (__getter.Visuelembase.Commands.Style.GetColor(__getter.Visuelembase.StyleKeys.ElementControlHighlightColor.GetString(), (System.Int64) (4278252543L), wrapperTtg, GlobalContext));
					lookupState = wrapperTtg.value;
					this.ttg.SecondaryColor = (System.Int64) ((colorTtg) & (System.Int64) (4294967295L));
					this.ttg.PrimaryColor = (System.Int64) ((this.ttg.SecondaryColor) & (System.Int64) (4294967295L));
				}
				else
				{
					if ((this.axi == 10))
					{
						// Style 10 repeats branch 9's lookups for ttd and tte. It differs in using
						// separate normal and dark keys for hnu and ttg, and in recomputing ttf.
						LongWrapper wrapperTtdQv = new LongWrapper();
						wrapperTtdQv.value = lookupState;
						System.Int64 colorTtdQv = (System.Int64) (__getter.Visuelembase.Commands.Style.GetColor(__getter.Visuelembase.StyleKeys.ElementFrameColor.GetString(), (System.Int64) (4291611852L), wrapperTtdQv, GlobalContext));
						lookupState = wrapperTtdQv.value;
						this.ttd.PrimaryColor = (System.Int64) ((colorTtdQv) & (System.Int64) (4294967295L));
						LongWrapper wrapperTtdAgp = new LongWrapper();
						wrapperTtdAgp.value = lookupState;
						System.Int64 colorTtdAgp = (System.Int64) (__getter.Visuelembase.Commands.Style.GetColor(__getter.Visuelembase.StyleKeys.ElementBackgroundColor.GetString(), (System.Int64) (4294967295L), wrapperTtdAgp, GlobalContext));
						lookupState = wrapperTtdAgp.value;
						this.ttd.SecondaryColor = (System.Int64) ((colorTtdAgp) & (System.Int64) (4294967295L));
						LongWrapper wrapperTte = new LongWrapper();
						wrapperTte.value = lookupState;
						System.Int64 colorTte = (System.Int64) (__getter.Visuelembase.Commands.Style.GetColor(__getter.Visuelembase.Gpg.gpn.GetString(), (System.Int64) (4291611852L), wrapperTte, GlobalContext));
						lookupState = wrapperTte.value;
						this.tte.PrimaryColor = (System.Int64) ((colorTte) & (System.Int64) (4294967295L));
						this.tte.SecondaryColor = (System.Int64) ((this.tte.PrimaryColor) & (System.Int64) (4294967295L));
						LongWrapper wrapperHnuAgp = new LongWrapper();
						wrapperHnuAgp.value = lookupState;
						// hnu.SecondaryColor comes from the arrow-colour key and hnu.PrimaryColor
						// from the dark variant, so the two can differ.
						System.Int64 colorHnuAgp = (System.Int64) (__getter.Visuelembase.Commands.Style.GetColor(__getter.Visuelembase.StyleKeys.ElementControlArrowColor.GetString(), (System.Int64) (4289967027L), wrapperHnuAgp, GlobalContext));
						lookupState = wrapperHnuAgp.value;
						this.hnu.SecondaryColor = (System.Int64) ((colorHnuAgp) & (System.Int64) (4294967295L));
						LongWrapper wrapperHnuQv = new LongWrapper();
						wrapperHnuQv.value = lookupState;
						System.Int64 colorHnuQv = (System.Int64) (__getter.Visuelembase.Commands.Style.GetColor(__getter.Visuelembase.StyleKeys.ElementControlArrowColorDark.GetString(), (System.Int64) (4286085240L), wrapperHnuQv, GlobalContext));
						lookupState = wrapperHnuQv.value;
						this.hnu.PrimaryColor = (System.Int64) ((colorHnuQv) & (System.Int64) (4294967295L));
						LongWrapper wrapperTtgAgp = new LongWrapper();
						wrapperTtgAgp.value = lookupState;
						// ttg takes the pressed arrow colour for its secondary and the
						// pressed-dark colour for its primary.
						System.Int64 colorTtgAgp = (System.Int64) (__getter.Visuelembase.Commands.Style.GetColor(__getter.Visuelembase.StyleKeys.ElementControlArrowColorPressed.GetString(), (System.Int64) (4278252543L), wrapperTtgAgp, GlobalContext));
						lookupState = wrapperTtgAgp.value;
						this.ttg.SecondaryColor = (System.Int64) ((colorTtgAgp) & (System.Int64) (4294967295L));
						LongWrapper wrapperTtgQv = new LongWrapper();
						wrapperTtgQv.value = lookupState;
						System.Int64 colorTtgQv = (System.Int64) (__getter.Visuelembase.Commands.Style.GetColor(__getter.Visuelembase.StyleKeys.ElementControlArrowColorPressedDark.GetString(), (System.Int64) (4278221311L), wrapperTtgQv, GlobalContext));
						lookupState = wrapperTtgQv.value;
						this.ttg.PrimaryColor = (System.Int64) ((colorTtgQv) & (System.Int64) (4294967295L));
						// ttf is recomputed by passing each hnu colour, with 190, through
						// AdjustBrightness. These two lines must stay after the hnu lookups they
						// read, and they replace the gray set at the start.
						this.ttf.SecondaryColor = (System.Int64) ((__getter.Visuelembase.AdjustBrightness(this.hnu.SecondaryColor, (System.Int32) (190), GlobalContext)) & (System.Int64) (4294967295L));
						this.ttf.PrimaryColor = (System.Int64) ((__getter.Visuelembase.AdjustBrightness(this.hnu.PrimaryColor, (System.Int32) (190), GlobalContext)) & (System.Int64) (4294967295L));
					}
					else
					{
						// This branch handles every axi other than 8, 9 and 10. Only
						// ttd.PrimaryColor comes from a lookup; the second colours are derived
						// from it.
						LongWrapper wrapperTtd = new LongWrapper();
						wrapperTtd.value = lookupState;
						System.Int64 colorTtd = (System.Int64) (__getter.Visuelembase.Commands.Style.GetColor(__getter.Visuelembase.StyleKeys.ElementBackgroundColor.GetString(), (System.Int64) (4292137160L), wrapperTtd, GlobalContext));
						lookupState = wrapperTtd.value;
						this.ttd.PrimaryColor = (System.Int64) ((colorTtd) & (System.Int64) (4294967295L));
						// BaseValue must be set before Update, and ResultHigh and ResultLow are
						// read only after Update, since the derived values depend on that order.
						bd.BaseValue = (System.Int64) (this.ttd.PrimaryColor);
						bd.Update(GlobalContext);
						firstDerived = (System.Int64) (bd.ResultHigh);
						secondDerived = (System.Int64) (bd.ResultLow);
						// ttd.SecondaryColor takes ResultHigh and tte.SecondaryColor takes
						// ResultLow. tte.PrimaryColor copies ttd.PrimaryColor, so both objects
						// share the looked-up primary.
						this.ttd.SecondaryColor = (System.Int64) ((firstDerived) & (System.Int64) (4294967295L));
						this.tte.PrimaryColor = (System.Int64) ((this.ttd.PrimaryColor) & (System.Int64) (4294967295L));
						this.tte.SecondaryColor = (System.Int64) ((secondDerived) & (System.Int64) (4294967295L));
						// Both hnu colours are the fixed red constant in this branch, with no
						// lookup.
						this.hnu.SecondaryColor = (System.Int64) ((__getter.Visuelembase.Constants2.ColorArgbRed) & (System.Int64) (4294967295L));
						this.hnu.PrimaryColor = (System.Int64) ((__getter.Visuelembase.Constants2.ColorArgbRed) & (System.Int64) (4294967295L));
					}
				}
				// This shared block runs for styles 9, 10 and the default, but not for 8. It sets
				// ttr, ttp, tto and ttq to fixed constants after any branch-specific values.
				this.ttr.PrimaryColor = (System.Int64) ((__getter.Visuelembase.Constants2.ColorArgbGray) & (System.Int64) (4294967295L));
				this.ttp.PrimaryColor = (System.Int64) ((__getter.Visuelembase.Constants2.ColorArgbRed) & (System.Int64) (4294967295L));
				this.ttp.SecondaryColor = (System.Int64) ((__getter.Visuelembase.Constants2.ColorWhite) & (System.Int64) (4294967295L));
				this.tto.PrimaryColor = (System.Int64) ((__getter.Visuelembase.Constants2.ColorArgbRed) & (System.Int64) (4294967295L));
				this.tto.SecondaryColor = (System.Int64) ((__getter.Visuelembase.Constants2.ColorArgbSilver) & (System.Int64) (4294967295L));
				// ttq is assigned only here, so after style 8 its PrimaryColor stays at whatever
				// it held before.
				this.ttq.PrimaryColor = (System.Int64) ((__getter.Visuelembase.Constants2.ColorArgbGray) & (System.Int64) (4294967295L));
			}
			// From here on, the assignments run for every style and do not depend on axi or on any
			// lookup.
			this.qlk.SecondaryColor = (System.Int64) ((__getter.Visuelembase.Constants2.ColorWhite) & (System.Int64) (4294967295L));
			this.qlk.PrimaryColor = (System.Int64) ((__getter.Visuelembase.Constants2.ColorArgbRed) & (System.Int64) (4294967295L));
			this.tth.PrimaryColor = (System.Int64) ((__getter.Visuelembase.Constants2.ColorArgbSilver) & (System.Int64) (4294967295L));
			this.tth.SecondaryColor = (System.Int64) ((__getter.Visuelembase.Constants2.ColorWhite) & (System.Int64) (4294967295L));
			// tti, ttk and ttm are plain 32-bit colour values. ttj and ttl take the same values as
			// tti and ttk, so the paired FilledColorScheme fields stay in step.
			this.tti = (System.Int64) ((__getter.Visuelembase.Constants2.ColorArgbGray) & (System.Int64) (4294967295L));
			this.ttj.PrimaryColor = (System.Int64) ((this.tti) & (System.Int64) (4294967295L));
			this.ttk = (System.Int64) ((__getter.Visuelembase.Constants2.ColorArgbSilver) & (System.Int64) (4294967295L));
			this.ttl.PrimaryColor = (System.Int64) ((this.ttk) & (System.Int64) (4294967295L));
			this.ttm = (System.Int64) ((__getter.Visuelembase.Constants2.ColorArgbRed) & (System.Int64) (4294967295L));
			this.tts.PrimaryColor = (System.Int64) ((__getter.Visuelembase.Constants2.ColorArgbGray) & (System.Int64) (4294967295L));
			// The ElementLook settings below are fixed values for each slot. Only ttt has agx set to 2. ttv
			// is not assigned here and keeps its values from __init.
			this.ttt.Version = (System.Int32) (1);
			this.ttt.ValueA = (System.Int64) (1L);
			this.ttt.ValueB = (System.Int64) (2L);
			// ttu, qll, ttz and tua end up with identical settings (Version 1, ValueA 1, ValueB
			// 0). ttw, ttx and tty all get Version 1 with both values 0.
			this.ttu.Version = (System.Int32) (1);
			this.ttu.ValueA = (System.Int64) (1L);
			this.ttu.ValueB = (System.Int64) (0L);
			this.qll.Version = (System.Int32) (1);
			this.qll.ValueA = (System.Int64) (1L);
			this.qll.ValueB = (System.Int64) (0L);
			this.ttw.Version = (System.Int32) (1);
			this.ttw.ValueA = (System.Int64) (0L);
			this.ttw.ValueB = (System.Int64) (0L);
			this.ttx.Version = (System.Int32) (1);
			this.ttx.ValueB = (System.Int64) (0L);
			this.ttx.ValueA = (System.Int64) (0L);
			this.tty.Version = (System.Int32) (1);
			this.tty.ValueB = (System.Int64) (0L);
			this.tty.ValueA = (System.Int64) (0L);
			// ttn gets the same red and white pair as qlk.
			this.ttn.PrimaryColor = (System.Int64) ((__getter.Visuelembase.Constants2.ColorArgbRed) & (System.Int64) (4294967295L));
			this.ttn.SecondaryColor = (System.Int64) ((__getter.Visuelembase.Constants2.ColorWhite) & (System.Int64) (4294967295L));
			this.ttz.Version = (System.Int32) (1);
			this.ttz.ValueB = (System.Int64) (0L);
			this.ttz.ValueA = (System.Int64) (1L);
			this.tua.Version = (System.Int32) (1);
			this.tua.ValueB = (System.Int64) (0L);
			this.tua.ValueA = (System.Int64) (1L);
		}
		
		public virtual __Generated.visuelembase.ElementLook tvt(IGlobalContext GlobalContext)
		{
			__Generated.visuelembase.ElementLook __tmp_ret = null;
			__Generated.visuelembase.ElementLook value = null;
			// Returns the live ttx object, so edits by the caller change this instance.
			value = this.ttx;
			__tmp_ret = value;
			return __tmp_ret;
		}
		
		public virtual __Generated.visuelembase.ElementLook tvu(IGlobalContext GlobalContext)
		{
			__Generated.visuelembase.ElementLook __tmp_ret = null;
			__Generated.visuelembase.ElementLook value = null;
			// Returns the live ttz object, so edits by the caller change this instance.
			value = this.ttz;
			__tmp_ret = value;
			return __tmp_ret;
		}
		
		public virtual __Generated.visuelembase.FilledColorScheme tvv(IGlobalContext GlobalContext)
		{
			__Generated.visuelembase.FilledColorScheme __tmp_ret = new __Generated.visuelembase.FilledColorScheme(GlobalContext);
			__Generated.visuelembase.FilledColorScheme value = new __Generated.visuelembase.FilledColorScheme(GlobalContext);
			// Returns an independent copy of tth, which is silver and white after Initialize.
			value = (__Generated.visuelembase.FilledColorScheme) (this.tth.__getDeepCopy(GlobalContext));
			__tmp_ret = (__Generated.visuelembase.FilledColorScheme) (value.__getDeepCopy(GlobalContext));
			return __tmp_ret;
		}
		
		public virtual __Generated.visuelembase.FilledColorScheme tvw(IGlobalContext GlobalContext)
		{
			__Generated.visuelembase.FilledColorScheme __tmp_ret = null;
			__Generated.visuelembase.FilledColorScheme value = null;
			// Returns the live ttl object, whose PrimaryColor mirrors ttk.
			value = this.ttl;
			__tmp_ret = value;
			return __tmp_ret;
		}
		
		public virtual System.Int64 tvx(IGlobalContext GlobalContext)
		{
			System.Int64 __tmp_ret = (System.Int64) (0L);
			System.Int64 value = (System.Int64) (0L);
			// hnq is set only in the axi 8 branch, so for other styles this returns 0 or a value
			// left by an earlier call.
			value = (System.Int64) ((this.hnq) & (System.Int64) (4294967295L));
			__tmp_ret = (System.Int64) ((value) & (System.Int64) (4294967295L));
			return __tmp_ret;
		}
		
		public virtual __Generated.visuelembase.ElementLook tvy(IGlobalContext GlobalContext)
		{
			__Generated.visuelembase.ElementLook __tmp_ret = new __Generated.visuelembase.ElementLook(GlobalContext);
			__Generated.visuelembase.ElementLook value = new __Generated.visuelembase.ElementLook(GlobalContext);
			// Because Initialize never assigns ttv, this returns a copy of the __init default
			// unless __MOVE brought in other values.
			value = (__Generated.visuelembase.ElementLook) (this.ttv.__getDeepCopy(GlobalContext));
			__tmp_ret = (__Generated.visuelembase.ElementLook) (value.__getDeepCopy(GlobalContext));
			return __tmp_ret;
		}
		
		public virtual __Generated.visuelembase.ElementLook qlp(IGlobalContext GlobalContext)
		{
			__Generated.visuelembase.ElementLook __tmp_ret = new __Generated.visuelembase.ElementLook(GlobalContext);
			__Generated.visuelembase.ElementLook value = new __Generated.visuelembase.ElementLook(GlobalContext);
			// Returns an independent copy of qll, which holds Version 1, ValueA 1 and ValueB 0
			// after Initialize.
			value = (__Generated.visuelembase.ElementLook) (this.qll.__getDeepCopy(GlobalContext));
			__tmp_ret = (__Generated.visuelembase.ElementLook) (value.__getDeepCopy(GlobalContext));
			return __tmp_ret;
		}
		
		public virtual __Generated.visuelembase.FilledColorScheme tvz(IGlobalContext GlobalContext)
		{
			__Generated.visuelembase.FilledColorScheme __tmp_ret = new __Generated.visuelembase.FilledColorScheme(GlobalContext);
			__Generated.visuelembase.FilledColorScheme value = new __Generated.visuelembase.FilledColorScheme(GlobalContext);
			// Returns an independent copy of tte, whose colours come from the style branch.
			value = (__Generated.visuelembase.FilledColorScheme) (this.tte.__getDeepCopy(GlobalContext));
			__tmp_ret = (__Generated.visuelembase.FilledColorScheme) (value.__getDeepCopy(GlobalContext));
			return __tmp_ret;
		}
		
		public virtual __Generated.visuelembase.FilledColorScheme twa(IGlobalContext GlobalContext)
		{
			__Generated.visuelembase.FilledColorScheme __tmp_ret = null;
			__Generated.visuelembase.FilledColorScheme value = null;
			// Returns the live ttn object, so edits by the caller change this instance.
			value = this.ttn;
			__tmp_ret = value;
			return __tmp_ret;
		}
		
		public virtual __Generated.visuelembase.ElementLook twb(IGlobalContext GlobalContext)
		{
			__Generated.visuelembase.ElementLook __tmp_ret = new __Generated.visuelembase.ElementLook(GlobalContext);
			__Generated.visuelembase.ElementLook value = new __Generated.visuelembase.ElementLook(GlobalContext);
			// Returns an independent copy of ttt, the only ElementLook whose ValueB is set to 2.
			value = (__Generated.visuelembase.ElementLook) (this.ttt.__getDeepCopy(GlobalContext));
			__tmp_ret = (__Generated.visuelembase.ElementLook) (value.__getDeepCopy(GlobalContext));
			return __tmp_ret;
		}
		
		public virtual __Generated.visuelembase.FilledColorScheme twc(IGlobalContext GlobalContext)
		{
			__Generated.visuelembase.FilledColorScheme __tmp_ret = null;
			__Generated.visuelembase.FilledColorScheme value = null;
			// Returns the live ttq object. Its PrimaryColor is gray unless the style was 8.
			value = this.ttq;
			__tmp_ret = value;
			return __tmp_ret;
		}
		
		public virtual __Generated.visuelembase.FilledColorScheme twd(IGlobalContext GlobalContext)
		{
			__Generated.visuelembase.FilledColorScheme __tmp_ret = new __Generated.visuelembase.FilledColorScheme(GlobalContext);
			__Generated.visuelembase.FilledColorScheme value = new __Generated.visuelembase.FilledColorScheme(GlobalContext);
			// Returns an independent copy of ttg. For style 10 its two colours can differ; for 8
			// and 9 they are equal.
			value = (__Generated.visuelembase.FilledColorScheme) (this.ttg.__getDeepCopy(GlobalContext));
			__tmp_ret = (__Generated.visuelembase.FilledColorScheme) (value.__getDeepCopy(GlobalContext));
			return __tmp_ret;
		}
	}
}
