/*
 * Holds small record types for alarm and date/time visual elements that all follow one life cycle.
 * A constructor that takes a context calls Reset, Reset runs __init to apply the defaults, and
 * __getDeepCopy builds a new instance and then overwrites it through __MOVE. __MOVE copies scalar
 * fields directly and deep-copies nested records, so a copy and its source never share a nested
 * object. AlarmStateValues only groups three short constants.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm {
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

	/// <summary>
	/// Priority is a plain short with no range check. Data is always a separate AlarmTextPair per
	/// instance, because both __init and __MOVE create their own rather than taking the source's
	/// object.
	/// </summary>
	public class AlarmState2 {
		public short Priority;
		public AlarmTextPair Data;
		/// <summary>
		/// The constructor calls Reset, which runs __init, so a new instance always starts with
		/// priority 0 and a fresh text pair.
		/// </summary>
		public AlarmState2(IGlobalContext GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			this.Reset(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			this.Priority = 0;
			this.Data = new AlarmTextPair(GlobalContext);
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			// The full constructor runs __init first, so a default text pair is built and then
			// thrown away when __MOVE installs the deep copy of the source's pair.
			AlarmState2 result = new AlarmState2(GlobalContext);
			result.__MOVE(this, GlobalContext);
			return result;
		}

		public virtual void __MOVE(Object obj, IGlobalContext GlobalContext) {
			AlarmState2 __tmp_fbData = (AlarmState2)obj;
			this.Priority = __tmp_fbData.Priority;
			// Data is deep-copied so a copied alarm state can change its text without touching the
			// source.
			this.Data = (AlarmTextPair)__tmp_fbData.Data.__getDeepCopy(GlobalContext);
		}

		/// <summary>
		/// Both flags are ignored. Every call re-runs __init, which replaces Data with a new pair
		/// and sets Priority to 0, and the method always returns false.
		/// </summary>
		public virtual bool Reset(bool retain, bool inCopy, IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool __result = false;
			return __result;
		}
	}

	/// <summary>
	/// Constant holder only: Idle is 0, Active 1 and Latched 2, all shorts. Creating an instance
	/// carries no state.
	/// </summary>
	public class AlarmStateValues {
		public const short Idle = 0;
		public const short Active = 1;
		public const short Latched = 2;
		public AlarmStateValues() {
		}
	}
}

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

	/// <summary>
	/// Three short layout values with no units or range checks. __init sets the defaults, and
	/// __MOVE copies all three fields one by one.
	/// </summary>
	public class DateTimeLayout {
		public System.Int16 Width;
		public System.Int16 Height;
		public System.Int16 Spacing;
		public DateTimeLayout(IGlobalContext GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			this.Reset(false, false, GlobalContext);
		}

		/// <summary>
		/// Leaves all three fields at zero. In the code shown only __getDeepCopy uses it, right
		/// before __MOVE overwrites every field.
		/// </summary>
		public DateTimeLayout() {
		}

		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			// Default layout is 80 wide, 100 high and 100 spacing.
			this.Width = 80;
			this.Height = 100;
			this.Spacing = 100;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			// The constructor without parameters is used so the defaults are not applied first;
			// every field is then overwritten by __MOVE.
			DateTimeLayout result = new DateTimeLayout();
			result.__MOVE(this, GlobalContext);
			return result;
		}

		public virtual void __MOVE(Object obj, IGlobalContext GlobalContext) {
			DateTimeLayout __tmp_fbData = (DateTimeLayout)obj;
			this.Width = __tmp_fbData.Width;
			this.Height = __tmp_fbData.Height;
			this.Spacing = __tmp_fbData.Spacing;
		}

		/// <summary>
		/// Ignores retain and inCopy, restores the 80/100/100 defaults through __init and returns
		/// false.
		/// </summary>
		public virtual bool Reset(bool retain, bool inCopy, IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool __result = false;
			return __result;
		}
	}

	/// <summary>
	/// Mode starts at 0 and Layout at a fresh DateTimeLayout carrying its 80/100/100 defaults.
	/// </summary>
	public class DateTimeElement {
		public System.Int16 Mode;
		public DateTimeLayout Layout;
		public DateTimeElement(IGlobalContext GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			this.Reset(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			this.Mode = 0;
			this.Layout = new DateTimeLayout(GlobalContext);
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			// Unlike DateTimeLayout, this copy uses the full constructor, so a default Layout is
			// allocated first and then replaced by __MOVE.
			DateTimeElement result = new DateTimeElement(GlobalContext);
			result.__MOVE(this, GlobalContext);
			return result;
		}

		public virtual void __MOVE(Object obj, IGlobalContext GlobalContext) {
			DateTimeElement __tmp_fbData = (DateTimeElement)obj;
			this.Mode = __tmp_fbData.Mode;
			// Layout is deep-copied so each date/time element owns its layout.
			this.Layout = (DateTimeLayout)__tmp_fbData.Layout.__getDeepCopy(GlobalContext);
		}

		public virtual bool Reset(bool retain, bool inCopy, IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool __result = false;
			return __result;
		}
	}
}
