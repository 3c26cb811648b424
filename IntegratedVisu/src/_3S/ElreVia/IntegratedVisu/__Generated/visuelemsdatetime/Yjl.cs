/*
 * Yjl holds the state of one visual element. __init builds each of its public members from the
 * shared global context, and __MOVE copies another Yjl's state into this one. __getDeepCopy joins
 * the two by constructing a fresh element and moving the current one into it. During a move, value
 * fields are copied and most object members get their own deep copy. Strings and the two 50-slot
 * arrays are copied into instances this element already owns, while pzq, lle, izi and izj are
 * copied as shared references.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	using _3S.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using _3S.ElreVia.ConvertedIECCode;
	using _3S.ElreVia.VisuGenerated;
	public partial class Yjl : Fo, Cqm, Df, Bue, Ixb, Ioz, Cxb, Dbn, IVisualElementIECGenericAccess, IVisualElementIEC, IGenericAccess
	{
		public Ef jaw;
		public __IecString yjn;
		protected long jax = (long)0;
		protected string jay =  "???";
		public Yjp yjo;
		public short mxi;
		public Yjy[] yjx;
		public Em[] ykf;
		public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ykd ykg;
		public short ylm;
		public short yln;
		public short ylo;
		public bool ylp;
		public bool mnc;
		public bool ylq;
		public Ylr xzg;
		public int yah;
		public Yme ymd;
		public Em ymk;
		public long yml;
		public Ds pfv;
		public bool ymm;
		public int ymn;
		public __IecString ymo;
		public int ybj;
		public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ybc ymp;
		public bool ymq;
		public short ymr;
		public short yms;
		public short ymt;
		public short ymu;
		public __IecString ymv;
		public IVisualElementIEC pzq;
		public Oug ouf;
		public Eo ymw;
		public sbyte vub;
		public Bwm lle;
		public __IecString vbj;
		public short ymy;
		public Yjp ymz;
		public short ybs;
		public Xxx ybu;
		public short yna;
		public Fbs ynb;
		public Ai izi;
		public _3S.ElreVia.IntegratedVisu.__Generated.visuinputs.Ff izj;
		public Yjl(IGlobalContext GlobalContext) : base(GlobalContext)
		{
			// The cast throws InvalidCastException when the context passed in is some other
			// IGlobalContext implementation.
			__GlobalContext __f = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		public override void __init(IGlobalContext GlobalContext)
		{
			// base.__init runs before any of this element's own members are created, so inherited
			// state is set up first.
			base.__init(GlobalContext);
			__GlobalContext __f = (__GlobalContext)GlobalContext;
			jaw = new Ef(GlobalContext);
			yjn = new __IecString((int)49);
			yjo = new Yjp(GlobalContext);
			mxi = (short)0;
			{ Yjl __v = this; int[] __d = new int[1] { (int)50}; yjx = __ArrayCopy.__CREATE_59(__d, GlobalContext); }
			for (int __i0 = 0; __i0 < 50; __i0++)
			{
				yjx[__i0] = new Yjy(GlobalContext);
			}
			{ Yjl __v = this; int[] __d = new int[1] { (int)50}; ykf = __ArrayCopy.__CREATE_36(__d, GlobalContext); }
			for (int __i0 = 0; __i0 < 50; __i0++)
			{
				ykf[__i0] = new Em(GlobalContext);
			}
			ykg = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ykd(GlobalContext);
			ylm = (short)0;
			yln = (short)0;
			ylo = (short)0;
			ylp = (bool)false;
			mnc = (bool)true;
			ylq = (bool)true;
			xzg = new Ylr(GlobalContext);
			yah = (int)(-1);
			ymd = new Yme(GlobalContext);
			ymk = new Em(GlobalContext);
			yml = (long)0;
			pfv = new Ds(GlobalContext);
			ymm = (bool)false;
			ymn = (int)0;
			ymo = new __IecString();
			ybj = (int)0;
			ymp = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ybc(GlobalContext);
			ymq = (bool)false;
			ymr = (short)(-1);
			yms = (short)(-1);
			ymt = (short)(-1);
			ymu = (short)(-1);
			ymv = new __IecString();
			// pzq starts out pointing at this element itself, so it is never null after __init.
			pzq = (Yjl)this;
			ouf = new Oug(GlobalContext);
			ymw = new Eo(GlobalContext);
			vub = (sbyte)50;
			lle = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Bwm)null;
			// vub must be assigned before this line because vbj's size is derived from it: with
			// vub = 50 the argument is 49, the same size yjn gets above.
			vbj = new __IecString((int)vub - 1);
			ymy = (short)0;
			ymz = new Yjp(GlobalContext);
			ybs = (short)0;
			ybu = new Xxx(GlobalContext);
			yna = (short)0;
			ynb = new Fbs(GlobalContext);
			izi = (Ai)null;
			// izj is not created here but taken from the global context, so it refers to an object
			// held there rather than one owned by this element.
			izj = (_3S.ElreVia.IntegratedVisu.__Generated.visuinputs.Ff)__f.Visuinputs.Jfk.jfm;
		}
		public override object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __f = (__GlobalContext)GlobalContext;
			// The copy is built by constructing a new element with the same context and then
			// moving this element's state into it.
			Yjl __v = new Yjl(GlobalContext);
			__v.__MOVE(this, GlobalContext);
			return (object)__v;
		}
		public override void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			// The cast throws InvalidCastException if obj is not a Yjl.
			Yjl obj_ = (Yjl)obj;
			this.ami = obj_.ami;
			this.amm = obj_.amm;
			this.amo = obj_.amo;
			this.amj = obj_.amj;
			this.amk = obj_.amk;
			this.aml = obj_.aml;
			this.amn = obj_.amn;
			// Inherited value fields are copied directly, while amg and amh are deep-copied so the
			// two elements do not share those objects.
			this.amg = (Eo)obj_.amg.__getDeepCopy(GlobalContext);
			this.amh = (Em)obj_.amh.__getDeepCopy(GlobalContext);
			jaw = (Ef)obj_.jaw.__getDeepCopy(GlobalContext);
			// The string is copied into this element's existing yjn rather than replaced, so yjn
			// must already exist here or the call throws NullReferenceException.
			yjn.__MOVE(obj_.yjn);
			yjo = (Yjp)obj_.yjo.__getDeepCopy(GlobalContext);
			mxi = obj_.mxi;
			// Both arrays are written into the arrays this element already holds, which __init
			// sized at 50, rather than being swapped for the source's arrays.
			__ArrayCopy.__MOVE(obj_.yjx, yjx, GlobalContext);
			__ArrayCopy.__MOVE(obj_.ykf, ykf, GlobalContext);
			ylm = obj_.ylm;
			yln = obj_.yln;
			ylo = obj_.ylo;
			ylp = obj_.ylp;
			mnc = obj_.mnc;
			ylq = obj_.ylq;
			// xzg gets its own deep copy, so the two elements do not share one Ylr
			// instance afterwards.
			xzg = (Ylr)obj_.xzg.__getDeepCopy(GlobalContext);
			yah = obj_.yah;
			ymd = (Yme)obj_.ymd.__getDeepCopy(GlobalContext);
			ymk = (Em)obj_.ymk.__getDeepCopy(GlobalContext);
			yml = obj_.yml;
			pfv = (Ds)obj_.pfv.__getDeepCopy(GlobalContext);
			ymm = obj_.ymm;
			ymn = obj_.ymn;
			ymo.__MOVE(obj_.ymo);
			ybj = obj_.ybj;
			ymp = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ybc)obj_.ymp.__getDeepCopy(GlobalContext);
			ymq = obj_.ymq;
			ymr = obj_.ymr;
			yms = obj_.yms;
			ymt = obj_.ymt;
			ymu = obj_.ymu;
			ymv.__MOVE(obj_.ymv);
			// Only the reference is copied. If the source's pzq still points at the source, as
			// __init leaves it, the copy's pzq then points at the source as well.
			pzq = (IVisualElementIEC)obj_.pzq;
			ouf = (Oug)obj_.ouf.__getDeepCopy(GlobalContext);
			ymw = (Eo)obj_.ymw.__getDeepCopy(GlobalContext);
			vub = obj_.vub;
			lle = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Bwm)obj_.lle;
			vbj.__MOVE(obj_.vbj);
			ymy = obj_.ymy;
			ymz = (Yjp)obj_.ymz.__getDeepCopy(GlobalContext);
			ybs = obj_.ybs;
			ybu = (Xxx)obj_.ybu.__getDeepCopy(GlobalContext);
			yna = obj_.yna;
			ynb = (Fbs)obj_.ynb.__getDeepCopy(GlobalContext);
			izi = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ai)obj_.izi;
			izj = (_3S.ElreVia.IntegratedVisu.__Generated.visuinputs.Ff)obj_.izj;
		}
	}
}
