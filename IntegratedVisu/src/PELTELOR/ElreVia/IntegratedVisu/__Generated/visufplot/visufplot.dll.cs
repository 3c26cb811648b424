/*
 * Defines two plain data records, one of ten doubles and seven shorts and one of a text plus two
 * shorts, that follow the same lifecycle. The context constructor calls arm, which calls __init to
 * reset every field. __getDeepCopy builds a new instance and fills it through __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
	using System.Windows.Forms;

	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.VisuGenerated;
	using PELTELOR.ElreVia.VisuInterfaceExtensions;
	using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;

	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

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

		/// <summary>
		/// Builds a ready instance whose fields are all zero after arm. The cast throws
		/// InvalidCastException if the context is another IGlobalContext implementation.
		/// </summary>
		public Zjf(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			arm(false, false, GlobalContext);
		}

		/// <summary>
		/// Leaves the fields at their C# defaults, which equal the zeros that __init sets.
		/// </summary>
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

		/// <summary>
		/// Copies all seventeen fields by value, so later changes to either object leave the other
		/// untouched. Throws InvalidCastException if obj is not a Zjf.
		/// </summary>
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

		/// <summary>
		/// Resets the record through __init and always returns false.
		/// </summary>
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

		/// <summary>
		/// Unlike Zjf, this record has no constructor without arguments, so every instance starts
		/// with a new string of capacity 40.
		/// </summary>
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
			// The context constructor gives the copy its own string, so __MOVE has a target to
			// write the text into.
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

		/// <summary>
		/// Replaces zko with a new string and zeroes both shorts, dropping any text held before,
		/// then returns false.
		/// </summary>
		public virtual bool arm(bool dtl, bool baj, IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool result = false;
			return result;
		}
	}
}
