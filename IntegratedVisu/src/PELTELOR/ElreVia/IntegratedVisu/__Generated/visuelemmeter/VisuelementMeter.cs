/*
 * Holds the plain data records of a meter element and copies them. Each record class that has an
 * arm method follows one cycle: the context constructor calls arm, arm calls __init to set default
 * field values, and __getDeepCopy creates a fresh instance whose __MOVE then copies the source
 * fields into it. Lmt owns an Lne, which is deep-copied with it. Lne holds an array of Lng
 * entries, whose fields can also be set by key name. The last four classes only set fixed values
 * in their constructors.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter {
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
	public class Lml {
		public char[] lmm;
		public __IecString lcr;
		/// <summary>
		/// The context cast throws InvalidCastException if a different IGlobalContext
		/// implementation is passed. The call to arm is what reaches __init; without it lcr would
		/// stay null and __MOVE would throw.
		/// </summary>
		public Lml(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			arm(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			lcr = new __IecString();
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			visuelemmeter.Lml i = new visuelemmeter.Lml(GlobalContext);
			i.__MOVE(this, GlobalContext);
			return i;
		}
		/// <summary>
		/// lmm takes the source's array reference, so copy and source share one char array. lcr is
		/// filled in place, which needs the lcr that __init created.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			visuelemmeter.Lml f = (visuelemmeter.Lml) obj;
			lmm = f.lmm;
			lcr.__MOVE(f.lcr);
		}
		/// <summary>
		/// Neither flag changes the outcome here: every field is reset through __init and the
		/// result is always false.
		/// </summary>
		public virtual bool arm(bool dqc, bool baj, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool f = false;
			return f;
		}
	}
	public class Lmq {
		public short asw;
		public short asx;
		public short lmr;
		public short lms;
		public Lmq(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			arm(false, false, GlobalContext);
		}
		/// <summary>
		/// Leaves all four fields at zero without running __init. __getDeepCopy uses it because
		/// __MOVE overwrites every field anyway.
		/// </summary>
		public Lmq() {
		}
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			asw = 0;
			asx = 0;
			lmr = 0;
			lms = 0;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			visuelemmeter.Lmq i = new visuelemmeter.Lmq();
			i.__MOVE(this, GlobalContext);
			return i;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			visuelemmeter.Lmq f = (visuelemmeter.Lmq) obj;
			asw = f.asw;
			asx = f.asx;
			lmr = f.lmr;
			lms = f.lms;
		}
		public virtual bool arm(bool dqc, bool baj, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool f = false;
			return f;
		}
	}
	public class Lmt {
		public long lmu;
		public bool lmv;
		public long qv;
		public bool lmw;
		public bool lmx;
		public short lmy;
		public Lne lnd;
		public Lmt(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			arm(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			lmu = 4278255360L;
			lmv = false;
			qv = 4292137160L;
			lmw = false;
			lmx = false;
			lmy = 0;
			lnd = new Lne(GlobalContext);
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			visuelemmeter.Lmt i = new visuelemmeter.Lmt(GlobalContext);
			i.__MOVE(this, GlobalContext);
			return i;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			visuelemmeter.Lmt f = (visuelemmeter.Lmt) obj;
			lmu = f.lmu;
			lmv = f.lmv;
			qv = f.qv;
			lmw = f.lmw;
			lmx = f.lmx;
			lmy = f.lmy;
			// Unlike the scalar fields, lnd is replaced by its own deep copy, so changing the
			// copy's Lne leaves the source untouched. A null lnd in the source throws
			// NullReferenceException here.
			lnd = (visuelemmeter.Lne) (((visuelemmeter.Lne) f.lnd.__getDeepCopy(GlobalContext)));
		}
		public virtual bool arm(bool dqc, bool baj, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool f = false;
			return f;
		}
	}
	public class Lmz {
		/// <summary>
		/// Three compile-time constants, 0, 1 and 2. The empty constructor means instances carry no
		/// state.
		/// </summary>
		public const short Lna = 0;
		public const short Lnb = 1;
		public const short Lnc = 2;
		public Lmz() {
		}
	}
	public class Lne {
		public Lng[] lnf;
		public short lnj;
		public Lne(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			arm(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			// lnf starts as the context's NullObject cast to Lng[], not as a new array. The cast
			// throws InvalidCastException if that object is neither null nor an Lng array.
			lnf = (Lng[]) (f.Visuelembase.Constants2.NullObject);
			lnj = 0;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			visuelemmeter.Lne i = new visuelemmeter.Lne(GlobalContext);
			i.__MOVE(this, GlobalContext);
			return i;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			visuelemmeter.Lne f = (visuelemmeter.Lne) obj;
			// Only the array reference is copied, so after a deep copy both Lne instances see the
			// same Lng entries; lnj is the only independent value.
			lnf = f.lnf;
			lnj = f.lnj;
		}
		public virtual bool arm(bool dqc, bool baj, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool f = false;
			return f;
		}
	}
	public class Lng : IGenericSetterProvider {
		public float lnh;
		public float lni;
		public long ane;
		public Lng(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			arm(false, false, GlobalContext);
		}
		public Lng() {
		}
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			lnh = 0f;
			lni = 0f;
			ane = 4294967295L;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			// The parameterless constructor skips __init, since __MOVE sets all three fields right
			// after.
			visuelemmeter.Lng i = new visuelemmeter.Lng();
			i.__MOVE(this, GlobalContext);
			return i;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			visuelemmeter.Lng f = (visuelemmeter.Lng) obj;
			lnh = (float) (f.lnh);
			lni = (float) (f.lni);
			ane = f.ane;
		}
		/// <summary>
		/// Keys are lowered with ToLowerInvariant, so "RBegin" and "rbegin" both set lnh, and an
		/// unknown key changes nothing. A value that Convert cannot turn into the target type
		/// throws; the catch writes the key, value and stack trace to the console and leaves the
		/// field as it was. A null key throws on ToLowerInvariant and takes the same catch path.
		/// </summary>
		public void SetValueGeneric(string key, object value) {
			try {
				string f = key.ToLowerInvariant();
				if (f.Equals("rbegin")) {
					lnh = System.Convert.ToSingle(value);
				} else if (f.Equals("rend")) {
					lni = System.Convert.ToSingle(value);
				} else if (f.Equals("dwcolor")) {
					ane = System.Convert.ToInt64(value);
				}
			} catch (System.Exception i) {
				System.Console.WriteLine("Invalid assignment: key = " + key + ", value = " + value);
				System.Console.WriteLine(i.StackTrace);
			}
		}
		public virtual bool arm(bool dqc, bool baj, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool f = false;
			return f;
		}
	}
	public class Lnk {
		public int lnl;
		public int lnm;
		public short irr;
		public short lnn;
		public short lno;
		public short lnp;
		public Lnk(IGlobalContext GlobalContext) {
			// These values are set only here, and __Init below does not change them, so every new
			// Lnk starts with the same numbers.
			lnl = 50;
			lnm = 100;
			irr = 3;
			lnn = 1000;
			lno = 2000;
			lnp = 2000;
		}
		public void __Init(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
		}
	}
	public class Lsp {
		public long lsq;
		public long lsr;
		public long lss;
		public long lst;
		public long lsu;
		public long lsv;
		public long lsw;
		public Lsp(IGlobalContext GlobalContext) {
			// Each field gets a fixed 64-bit value in the constructor; __Init does not touch them.
			lsq = 4278190080L;
			lsr = 4294967295L;
			lss = 4292137160L;
			lst = 4286611584L;
			lsu = 4282400832L;
			lsv = 4294901760L;
			lsw = 4278190335L;
		}
		public void __Init(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
		}
	}
	public class Lsx {
		public float lsy;
		public float iro;
		public float lsz;
		public float lta;
		public float ltb;
		public Lsx(IGlobalContext GlobalContext) {
			// Fixed float settings assigned once at construction; nothing in this class changes
			// them later.
			lsy = 1.5f;
			iro = 0.025f;
			lsz = 0.27f;
			lta = 0.6f;
			ltb = 0.14f;
		}
		public void __Init(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
		}
	}
	public class Lth {
		public short lti;
		public short ltj;
		public short ltk;
		public short ltl;
		public Lth(IGlobalContext GlobalContext) {
			// lti to ltl take the consecutive values 0 to 3, and __Init leaves them as set.
			lti = 0;
			ltj = 1;
			ltk = 2;
			ltl = 3;
		}
		public void __Init(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
		}
	}
}
