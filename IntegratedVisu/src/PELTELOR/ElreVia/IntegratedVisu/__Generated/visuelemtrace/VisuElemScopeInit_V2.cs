/*
 * Defines small generated data classes that share one lifecycle: each constructor calls arm, which
 * runs __init to set the field defaults and returns false. Deep copies are made by constructing a
 * fresh instance and then letting __MOVE overwrite its fields from the source. Nested objects are
 * copied through their own __getDeepCopy or __MOVE, so a copy shares no mutable parts with its
 * source. Ugz and Ujn do not follow this pattern: their constructors skip arm, and they expose
 * __Init instead. Twf holds only two short constants.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

	/// <summary>
	/// A rectangle given as two corner points, tts (start) and ttt (end), using the coordinates vf
	/// (X) and vg (Y).
	/// </summary>
	public class CornerRectangle {
// Orginal line VAR
		public ElementState4 tts;
// Orginal line VAR
		public ElementState4 ttt;
		/// <summary>
		/// Casting GlobalContext to __GlobalContext throws InvalidCastException for any other
		/// IGlobalContext implementation, so every constructor and __init here needs that concrete
		/// type. The local is not used afterward.
		/// </summary>
		public CornerRectangle(IGlobalContext GlobalContext) {
			__GlobalContext __IECGlobalContext = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext __IECGlobalContext = (__GlobalContext)GlobalContext;
			// Each call allocates new corner objects, so calling arm again on a live instance
			// replaces the previous corners rather than resetting them.
			tts = new ElementState4(GlobalContext);
			ttt = new ElementState4(GlobalContext);
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __IECGlobalContext = (__GlobalContext)GlobalContext;
			// The new object already holds default corners from its constructor. __MOVE then
			// replaces them with copies of this object's corners.
			CornerRectangle __deepCopyObject=new CornerRectangle(GlobalContext);
			__deepCopyObject.__MOVE(this, GlobalContext);
			return __deepCopyObject;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			CornerRectangle __MOVE_TYPE = (CornerRectangle)obj;
			// The corners are deep-copied, so a CornerRectangle copy never shares its corner objects with the
			// source.
			tts=(ElementState4)__MOVE_TYPE.tts.__getDeepCopy(GlobalContext);
			ttt=(ElementState4)__MOVE_TYPE.ttt.__getDeepCopy(GlobalContext);
		}
		/// <summary>
		/// Rebuilds all fields through __init, ignores dtl and baj, and always returns false. The
		/// constructor depends on this call to populate the fields.
		/// </summary>
		public virtual bool arm(bool dtl, bool baj, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool __CurrentMethod_arm = false;
			return __CurrentMethod_arm;
		}
	} // class CornerRectangle

	public class Twd {
// Orginal line VAR
		public short twe;
// Orginal line VAR
		public bool tjr;
// Orginal line VAR
		public bool tjs;
// Orginal line VAR
		public Twj twi;
		public Twd(IGlobalContext GlobalContext) {
			__GlobalContext __IECGlobalContext = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext __IECGlobalContext = (__GlobalContext)GlobalContext;
			// After construction, twe is 1, tjr is true, tjs is false, and twi is a fresh Twj
			// holding two empty strings.
			twe=1;
			tjr=true;
			tjs=false;
			twi = new Twj(GlobalContext);
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __IECGlobalContext = (__GlobalContext)GlobalContext;
			Twd __deepCopyObject=new Twd(GlobalContext);
			__deepCopyObject.__MOVE(this, GlobalContext);
			return __deepCopyObject;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			Twd __MOVE_TYPE = (Twd)obj;
			// Value-typed fields are plain assignments. Only twi needs a deep copy, so that two
			// Twd objects never share one Twj.
			twe=__MOVE_TYPE.twe;
			tjr=__MOVE_TYPE.tjr;
			tjs=__MOVE_TYPE.tjs;
			// Throws NullReferenceException if the source's twi is null.
			twi=(Twj)__MOVE_TYPE.twi.__getDeepCopy(GlobalContext);
		}
		public virtual bool arm(bool dtl, bool baj, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool __CurrentMethod_arm = false;
			return __CurrentMethod_arm;
		}
	} // class Twd

	public class Twf {
		public const short Twg=0;
		public const short Twh=1;
	} // class Twf

	public class Twj {
// Orginal line VAR
		public __Predefined.__IecString twk;
// Orginal line VAR
		public __Predefined.__IecString twl;
		public Twj(IGlobalContext GlobalContext) {
			__GlobalContext __IECGlobalContext = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext __IECGlobalContext = (__GlobalContext)GlobalContext;
			twk = new __Predefined.__IecString("");
			twl = new __Predefined.__IecString("");
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __IECGlobalContext = (__GlobalContext)GlobalContext;
			Twj __deepCopyObject=new Twj(GlobalContext);
			__deepCopyObject.__MOVE(this, GlobalContext);
			return __deepCopyObject;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			Twj __MOVE_TYPE = (Twj)obj;
			// The strings are copied into this object's own instances rather than shared.
			twk.__MOVE(__MOVE_TYPE.twk);
			twl.__MOVE(__MOVE_TYPE.twl);
		}
		public virtual bool arm(bool dtl, bool baj, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool __CurrentMethod_arm = false;
			return __CurrentMethod_arm;
		}
	} // class Twj

	public class Tyk {
		public Tyk(IGlobalContext GlobalContext) {
			__GlobalContext __IECGlobalContext = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext __IECGlobalContext = (__GlobalContext)GlobalContext;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __IECGlobalContext = (__GlobalContext)GlobalContext;
			Tyk __deepCopyObject=new Tyk(GlobalContext);
			__deepCopyObject.__MOVE(this, GlobalContext);
			return __deepCopyObject;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			// Tyk has no fields, so moving only checks the source's type through the cast.
			Tyk __MOVE_TYPE = (Tyk)obj;
		}
		public virtual bool arm(bool dtl, bool baj, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool __CurrentMethod_arm = false;
			return __CurrentMethod_arm;
		}
		/// <summary>
		/// alb has an empty body.
		/// </summary>
		public virtual void alb(IGlobalContext GlobalContext) {
		}
	} // class Tyk

	public class Ugz {
// Orginal line VAR
		public Int64 uha;
		/// <summary>
		/// The constructor leaves uha at 0. It becomes 500 only once __Init is called.
		/// </summary>
		public Ugz(IGlobalContext GlobalContext) {
		}
		public void __Init(IGlobalContext GlobalContext) {
			__GlobalContext __IECGlobalContext = (__GlobalContext)GlobalContext;
			uha=500L;
		}
	} // class Ugz

	public class Ujn {
// Orginal line VAR
		public short ujm;
// Orginal line VAR
		public short ujo;
		/// <summary>
		/// Here the constructor itself sets ujm to 15 and ujo to 20. __Init does nothing beyond the
		/// context cast.
		/// </summary>
		public Ujn(IGlobalContext GlobalContext) {
			ujm=15;
			ujo=20;
		}
		public void __Init(IGlobalContext GlobalContext) {
			__GlobalContext __IECGlobalContext = (__GlobalContext)GlobalContext;
		}
	} // class Ujn

} // namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
