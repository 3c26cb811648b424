namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
	using System.Windows.Forms;

	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.VisuGenerated;
	using PELTELOR.ElreVia.VisuInterfaceExtensions;
	using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;

	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

	public class Tom {
		public Rso rsn;
		public Too ton;
		public IDisplayDriver rdi;
		public Top toz;
		public Eo ojf;

		public Tom(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			arm(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			rsn = new Rso(GlobalContext);
			ton = new Too(GlobalContext);
			// rdi and toz alias rsn and ton, so a drawing context fetched through toz sees every
			// later change made through ton or rsn.
			rdi = rsn;
			toz = ton;
			ojf = new Eo(GlobalContext);
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			Tom __res = new Tom(GlobalContext);
			__res.__MOVE(this, GlobalContext);
			return __res;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			Tom from = (Tom) obj;
			// Deep-copies the measurer holder and the context object, but rdi and toz keep
			// pointing at the source's objects, not at the copies made on the two lines above.
			this.rsn = (Rso) from.rsn.__getDeepCopy(GlobalContext);
			this.ton = (Too) from.ton.__getDeepCopy(GlobalContext);
			this.rdi = from.rdi;
			this.toz = from.toz;
			this.ojf = (Eo) from.ojf.__getDeepCopy(GlobalContext);
		}

		/// <summary>
		/// Resets every field through __init and always returns false; both flags are ignored.
		/// </summary>
		public virtual bool arm(bool dtl, bool baj, IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool result = false;
			return result;
		}

		public virtual void alb(IGlobalContext GlobalContext) { }

		/// <summary>
		/// Keeps the caller's measurer and array by reference; later changes the caller makes to
		/// the array show up here.
		/// </summary>
		public virtual void tpa(IStringApproxMeasurer2 rpv, short[] rpw, IGlobalContext GlobalContext) {
			ton.sed = rpv;
			ton.see = rpw;
		}

		public virtual Top tpc(ChildSlots rd, IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			// Works on a deep copy of rd, so reading its corners never touches the caller's value.
			rd = (ChildSlots) rd.__getDeepCopy(GlobalContext);
			Top result = null;
			VisuRectangle area = new VisuRectangle(GlobalContext);
			// Corner apr gives the top-left point of the area and corner apt the second point;
			// only these two entries of ahu are read.
			area.TopLeft.X = rd.Items[(int) f.Visuelembase.E.apr].vf;
			area.TopLeft.Y = rd.Items[(int) f.Visuelembase.E.apr].vg;
			area.BottomRight.X = rd.Items[(int) f.Visuelembase.E.apt].vf;
			area.BottomRight.Y = rd.Items[(int) f.Visuelembase.E.apt].vg;
			// Drawing starts at the first corner, and the two sizes come from tpf and tpg applied
			// to the area built above.
			result = this.BeginDrawing(area.TopLeft.X, area.TopLeft.Y, f.Visufplot.tpf(area, GlobalContext), f.Visufplot.tpg(area, GlobalContext), GlobalContext);
			return result;
		}

		public virtual Top tpd(VisuRectangle rd, IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			// Copies rd first so the caller's rectangle stays as it was.
			rd = (VisuRectangle) rd.__getDeepCopy(GlobalContext);
			Top result = null;
			result = this.BeginDrawing(rd.TopLeft.X, rd.TopLeft.Y, f.Visufplot.tpf(rd, GlobalContext), f.Visufplot.tpg(rd, GlobalContext), GlobalContext);
			return result;
		}

		/// <summary>
		/// The same three style objects are handed to both rsn and ton, so both see one shared set.
		/// </summary>
		public virtual void smp(Bg gvq, ClientData2 qo, RenderTarget qp, IGlobalContext GlobalContext) {
			this.rsn.rsy = gvq;
			this.rsn.rsz = qo;
			this.rsn.rta = qp;
			this.ton.rsy = gvq;
			this.ton.rsz = qo;
			this.ton.rta = qp;
		}

		public virtual void tpe(__IecString gvt, IGlobalContext GlobalContext) {
			this.ton.toy = gvt;
		}

		public virtual Top BeginDrawing(int cjn, int cjo, int rtt, int rtu, IGlobalContext GlobalContext) {
			Top result = null;
			// The draw context from the display driver is stored in ton, and the caller gets toz,
			// which after __init is that same object, so the returned value carries the context.
			this.ton.tox = this.rdi.BeginDrawing(cjn, cjo, rtt, rtu, GlobalContext);
			result = this.toz;
			return result;
		}
	}

	/// <summary>
	/// Context handed to the plot while it draws; it only holds values, and each getter returns a
	/// field as it is, null until that field is set.
	/// </summary>
	public class Too : Top {
		public IStringApproxMeasurer2 sed;
		public short[] see;
		public IDrawContext tox;
		public Bg rsy;
		public ClientData2 rsz;
		public RenderTarget rta;
		public __IecString toy;

		public Too(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			arm(false, false, GlobalContext);
		}

		/// <summary>
		/// Every field starts as null, so getters called before tpa, smp, tpe or BeginDrawing
		/// return null.
		/// </summary>
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			sed = null;
			see = null;
			tox = null;
			rsy = null;
			rsz = null;
			rta = null;
			toy = null;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			Too __res = new Too(GlobalContext);
			__res.__MOVE(this, GlobalContext);
			return __res;
		}

		/// <summary>
		/// Only references are taken over, so a copy shares the measurer, the short array, the draw
		/// context, the styles and the namespace string with its source.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			Too from = (Too) obj;
			this.sed = from.sed;
			this.see = from.see;
			this.tox = from.tox;
			this.rsy = from.rsy;
			this.rsz = from.rsz;
			this.rta = from.rta;
			this.toy = from.toy;
		}

		public virtual bool arm(bool dtl, bool baj, IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool result = false;
			return result;
		}

		public virtual void alb(IGlobalContext GlobalContext) { }

		public virtual ClientData2 toq(IGlobalContext GlobalContext) {
			ClientData2 result = null;
			result = this.rsz;
			return result;
		}

		public virtual RenderTarget tor(IGlobalContext GlobalContext) {
			RenderTarget result = null;
			result = this.rta;
			return result;
		}

		public virtual short[] tos(IGlobalContext GlobalContext) {
			short[] result = null;
			result = this.see;
			return result;
		}

		public virtual __IecString GetNamespace(IGlobalContext GlobalContext) {
			__IecString result = null;
			result = this.toy;
			return result;
		}

		public virtual IStringApproxMeasurer2 tot(IGlobalContext GlobalContext) {
			IStringApproxMeasurer2 result = null;
			result = this.sed;
			return result;
		}

		public virtual IDrawContext tou(IGlobalContext GlobalContext) {
			IDrawContext result = null;
			result = this.tox;
			return result;
		}

		public virtual Bg tov(IGlobalContext GlobalContext) {
			Bg result = null;
			result = this.rsy;
			return result;
		}
	}

	/// <summary>
	/// Plain record of axis scaling values; every field starts at zero.
	/// </summary>
	public class Zjf {
		public double zjg;
		public double zjh;
		public double zji;
		public double zjj;
		public double zjk;
		public double zjl;
		public double zjm;
		public double fvf;
		public double zjn;
		public double zjo;
		public short zjp;
		public short zjq;
		public short zjr;
		public short zjs;
		public short zjt;
		public short zju;
		public short zjv;

		public Zjf(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			arm(false, false, GlobalContext);
		}

		public Zjf() { }

		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			zjg = 0.0;
			zjh = 0.0;
			zji = 0.0;
			zjj = 0.0;
			zjk = 0.0;
			zjl = 0.0;
			zjm = 0.0;
			fvf = 0.0;
			zjn = 0.0;
			zjo = 0.0;
			zjp = 0;
			zjq = 0;
			zjr = 0;
			zjs = 0;
			zjt = 0;
			zju = 0;
			zjv = 0;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			// Uses the constructor without arguments, which skips __init, because __MOVE
			// overwrites every field right after.
			Zjf __res = new Zjf();
			__res.__MOVE(this, GlobalContext);
			return __res;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			Zjf from = (Zjf) obj;
			this.zjg = from.zjg;
			this.zjh = from.zjh;
			this.zji = from.zji;
			this.zjj = from.zjj;
			this.zjk = from.zjk;
			this.zjl = from.zjl;
			this.zjm = from.zjm;
			this.fvf = from.fvf;
			this.zjn = from.zjn;
			this.zjo = from.zjo;
			this.zjp = from.zjp;
			this.zjq = from.zjq;
			this.zjr = from.zjr;
			this.zjs = from.zjs;
			this.zjt = from.zjt;
			this.zju = from.zju;
			this.zjv = from.zjv;
		}

		public virtual bool arm(bool dtl, bool baj, IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool result = false;
			return result;
		}
	}

	/// <summary>
	/// Label record: a text with a capacity of 40 plus two short values.
	/// </summary>
	public class Zkn {
		public __IecString zko;
		public short zih;
		public short luf;

		public Zkn(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			arm(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			zko = new __IecString(40);
			zih = 0;
			luf = 0;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			Zkn __res = new Zkn(GlobalContext);
			__res.__MOVE(this, GlobalContext);
			return __res;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			Zkn from = (Zkn) obj;
			// Copies the text into this object's own string rather than sharing the source's
			// string object.
			this.zko.__MOVE(from.zko);
			this.zih = from.zih;
			this.luf = from.luf;
		}

		public virtual bool arm(bool dtl, bool baj, IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool result = false;
			return result;
		}
	}
}
