/*
 * Declares small data records and constant holders in the visuelemsdatetime namespace. Every
 * record class shares one lifecycle: the constructor that takes GlobalContext calls arm, which
 * runs __init to give every field its default and returns false. __getDeepCopy creates a new
 * instance and fills it through __MOVE, which assigns value fields directly and copies nested
 * objects through their own __MOVE or __getDeepCopy. The GlobalContext passed in is cast to
 * __GlobalContext wherever it is received, so a non-null context of any other type throws
 * InvalidCastException.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	/// <summary>
	/// Record with one boolean. Unlike most classes here, it also has a parameterless constructor,
	/// which skips __init and leaves hrj at the language default of false.
	/// </summary>
	public class Roi
	{
		public bool hrj;
		public Roi(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __Global = (__GlobalContext) GlobalContext;
			// Initialization goes through arm rather than __init directly; arm ignores both flag
			// arguments, so false, false only fills the signature.
			this.arm(false, false, GlobalContext);
		}
		
		public Roi()
		{
		}
		
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __Global = (__GlobalContext) GlobalContext;
			this.hrj = false;
		}
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __Global = (__GlobalContext) GlobalContext;
			// The parameterless constructor avoids running __init on an object whose only field
			// __MOVE overwrites on the next line anyway.
			Roi __tmp = new Roi();
			__tmp.__MOVE(this, GlobalContext);
			return __tmp;
		}
		
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Roi __CPYSRC = (Roi) obj;
			this.hrj = __CPYSRC.hrj;
		}
		
		/// <summary>
		/// Resets every field to its __init default and returns false whatever cqm and baj are, so
		/// calling it later on a live object discards its state.
		/// </summary>
		public virtual bool arm(bool cqm, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool ret = false;
			return ret;
		}
	}
	
	/// <summary>
	/// Holds only two short constants, 0 and 1; instances carry no data.
	/// </summary>
	public class Roo
	{
		public const short Rop = 0;
		public const short Roq = 1;
		public Roo()
		{
		}
	}
	
	/// <summary>
	/// Record pairing a string with a nested Rov.
	/// </summary>
	public class Rot
	{
		public __IecString hzd;
		public Rov rou;
		public Rot(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __Global = (__GlobalContext) GlobalContext;
			this.arm(false, false, GlobalContext);
		}
		
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __Global = (__GlobalContext) GlobalContext;
			this.hzd = new __IecString("");
			// Each Rot gets its own Rov, built by Rov's constructor with Rov's defaults.
			this.rou = new Rov(GlobalContext);
		}
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __Global = (__GlobalContext) GlobalContext;
			// Rot has no parameterless constructor, so the copy first runs __init and creates a
			// Rov and an empty string, which __MOVE then overwrites.
			Rot __tmp = new Rot(GlobalContext);
			__tmp.__MOVE(this, GlobalContext);
			return __tmp;
		}
		
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Rot __CPYSRC = (Rot) obj;
			// The string goes through __MOVE called on the target's existing hzd, so hzd must
			// already be non-null; a Rot whose hzd was set to null would throw
			// NullReferenceException here.
			this.hzd.__MOVE(__CPYSRC.hzd);
			// rou is replaced by a deep copy of the source's Rov, so the copy and the source do
			// not share the nested record.
			this.rou = (Rov) __CPYSRC.rou.__getDeepCopy(GlobalContext);
		}
		
		public virtual bool arm(bool cqm, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool ret = false;
			return ret;
		}
	}
	
	/// <summary>
	/// Record of one string, two long values and one flag.
	/// </summary>
	public class Rov
	{
		public __IecString hzd;
		public long hzm;
		public bool row;
		public long hpp;
		public Rov(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __Global = (__GlobalContext) GlobalContext;
			this.arm(false, false, GlobalContext);
		}
		
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __Global = (__GlobalContext) GlobalContext;
			this.hzd = new __IecString("<default>");
			// Both long defaults are larger than int.MaxValue (2147483647), which is why these
			// fields are long rather than int.
			this.hzm = 4278190080;
			this.row = false;
			this.hpp = 4283453520;
		}
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __Global = (__GlobalContext) GlobalContext;
			// As in Rot, __init runs once on the new instance before __MOVE replaces every field.
			Rov __tmp = new Rov(GlobalContext);
			__tmp.__MOVE(this, GlobalContext);
			return __tmp;
		}
		
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Rov __CPYSRC = (Rov) obj;
			// Same rule as in Rot: the target's hzd must be non-null for this call.
			this.hzd.__MOVE(__CPYSRC.hzd);
			this.hzm = __CPYSRC.hzm;
			this.row = __CPYSRC.row;
			this.hpp = __CPYSRC.hpp;
		}
		
		public virtual bool arm(bool cqm, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool ret = false;
			return ret;
		}
	}
	
	/// <summary>
	/// Record of one short, which defaults to 4, and three long fields, which default to 0.
	/// </summary>
	public class Roy
	{
		public short roz;
		public long rpa;
		public long rpb;
		public long nxq;
		public Roy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __Global = (__GlobalContext) GlobalContext;
			this.arm(false, false, GlobalContext);
		}
		
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __Global = (__GlobalContext) GlobalContext;
			this.roz = (short) (4);
			this.rpa = 0;
			this.rpb = 0;
			this.nxq = 0;
		}
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __Global = (__GlobalContext) GlobalContext;
			Roy __tmp = new Roy(GlobalContext);
			__tmp.__MOVE(this, GlobalContext);
			return __tmp;
		}
		
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Roy __CPYSRC = (Roy) obj;
			// Every field is a value type, so plain assignment leaves the copy fully independent
			// of the source.
			this.roz = __CPYSRC.roz;
			this.rpa = __CPYSRC.rpa;
			this.rpb = __CPYSRC.rpb;
			this.nxq = __CPYSRC.nxq;
		}
		
		public virtual bool arm(bool cqm, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool ret = false;
			return ret;
		}
	}
	
	/// <summary>
	/// Record with two shorts, a long and a flag; its ane default is the same number Rov uses for
	/// hzm.
	/// </summary>
	public class Rpd
	{
		public short rpe;
		public long ane;
		public short vi;
		public bool hrb;
		public Rpd(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __Global = (__GlobalContext) GlobalContext;
			this.arm(false, false, GlobalContext);
		}
		
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __Global = (__GlobalContext) GlobalContext;
			this.rpe = (short) (2);
			this.ane = 4278190080;
			this.vi = (short) (1);
			this.hrb = false;
		}
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __Global = (__GlobalContext) GlobalContext;
			Rpd __tmp = new Rpd(GlobalContext);
			__tmp.__MOVE(this, GlobalContext);
			return __tmp;
		}
		
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// A source that is not an Rpd makes this cast throw InvalidCastException before any
			// field changes.
			Rpd __CPYSRC = (Rpd) obj;
			this.rpe = __CPYSRC.rpe;
			this.ane = __CPYSRC.ane;
			this.vi = __CPYSRC.vi;
			this.hrb = __CPYSRC.hrb;
		}
		
		public virtual bool arm(bool cqm, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool ret = false;
			return ret;
		}
	}
	
	/// <summary>
	/// Holds four short constants numbered 0 through 3.
	/// </summary>
	public class Rpf
	{
		public const short gt = 0;
		public const short Kmb = 1;
		public const short Rpg = 2;
		public const short Ida = 3;
		public Rpf()
		{
		}
	}
	
	/// <summary>
	/// Record pairing a short with font settings taken from visuelembase.
	/// </summary>
	public class Rpi
	{
		public short rpj;
		public visuelembase.FontSettings rpl;
		public Rpi(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __Global = (__GlobalContext) GlobalContext;
			this.arm(false, false, GlobalContext);
		}
		
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __Global = (__GlobalContext) GlobalContext;
			this.rpj = (short) (0);
			// A new FontSettings is created for each instance, so two Rpi objects never share one
			// after __init.
			this.rpl = new visuelembase.FontSettings(GlobalContext);
		}
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __Global = (__GlobalContext) GlobalContext;
			// The FontSettings made here by __init is replaced in __MOVE by a deep copy of the
			// source's settings.
			Rpi __tmp = new Rpi(GlobalContext);
			__tmp.__MOVE(this, GlobalContext);
			return __tmp;
		}
		
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Rpi __CPYSRC = (Rpi) obj;
			this.rpj = __CPYSRC.rpj;
			// visuelembase.FontSettings is copied through its own __getDeepCopy, so the copy does not share it with the
			// source.
			this.rpl = (visuelembase.FontSettings) __CPYSRC.rpl.__getDeepCopy(GlobalContext);
		}
		
		public virtual bool arm(bool cqm, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool ret = false;
			return ret;
		}
	}
	
	/// <summary>
	/// Holds three short constants numbered 0 through 2; gt is 0 here just as in Rpf.
	/// </summary>
	public class Rpk
	{
		public const short gt = 0;
		public const short Nla = 1;
		public const short cda = 2;
		public Rpk()
		{
		}
	}
	
	/// <summary>
	/// Single long record; like Roi, it has a parameterless constructor so __getDeepCopy can skip
	/// __init.
	/// </summary>
	public class Rpn
	{
		public long ane;
		public Rpn(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __Global = (__GlobalContext) GlobalContext;
			this.arm(false, false, GlobalContext);
		}
		
		public Rpn()
		{
		}
		
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __Global = (__GlobalContext) GlobalContext;
			this.ane = 0;
		}
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __Global = (__GlobalContext) GlobalContext;
			// ane starts at 0 from the language default and is then set by __MOVE.
			Rpn __tmp = new Rpn();
			__tmp.__MOVE(this, GlobalContext);
			return __tmp;
		}
		
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Rpn __CPYSRC = (Rpn) obj;
			this.ane = __CPYSRC.ane;
		}
		
		/// <summary>
		/// Setting ane back to 0 through __init is the only effect; the result is always false.
		/// </summary>
		public virtual bool arm(bool cqm, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool ret = false;
			return ret;
		}
	}
}
