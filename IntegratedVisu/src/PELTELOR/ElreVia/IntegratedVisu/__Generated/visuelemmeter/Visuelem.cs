/*
 * Holds the data for a meter display element and for the flags of an indexed visual element. Every
 * class follows the same pattern. The context constructor calls Reset, and Reset calls the virtual
 * __init, which sets the defaults. __getDeepCopy builds a new instance and then fills it through
 * __MOVE, which copies field by field. MeterDisplay2 owns one MeterTicks and one MeterScaleList
 * and deep-copies both. IndexedVisuElement extends VisuElementFlags with a pair of short indexes
 * and copies the inherited flags in its own __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter {
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

	public class MeterStyle3 {
		public const short Solid = 0;
		public const short Dashed = 1;
	}

	/// <summary>
	/// Holds an alarm flag with a low and a high limit. Nothing here compares the two limits, so a
	/// LowLimit above HighLimit is stored as given.
	/// </summary>
	public class MeterAlarmState {
		public bool AlarmActive;
		public short LowLimit;
		public short HighLimit;

		public MeterAlarmState(IGlobalContext GlobalContext) {
			// The cast needs the context to be a __GlobalContext or null. Any other IGlobalContext
			// implementation throws InvalidCastException here, and the same holds in every method
			// that repeats this cast.
			__GlobalContext ____0_context = (__GlobalContext)GlobalContext;
			// The constructor sets the fields through Reset, so new instances and reset ones hold
			// the same values.
			Reset(false, false, GlobalContext);
		}
		
		public MeterAlarmState() {
		}

		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext ____0_context = (__GlobalContext)GlobalContext;
			AlarmActive = false;
			LowLimit = 0;
			HighLimit = 0;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext ____0_context = (__GlobalContext)GlobalContext;
			// The parameterless constructor skips Reset. That is enough here because __MOVE then
			// assigns every field.
			MeterAlarmState ____2_template_copy = new MeterAlarmState();
			____2_template_copy.__MOVE(this, GlobalContext);
			return ____2_template_copy;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			// A null obj throws NullReferenceException on the first field read, and an object of
			// another type throws InvalidCastException. A subclass instance passes the cast, and
			// only the three fields declared here are copied from it.
			MeterAlarmState ____1_template_src = (MeterAlarmState)obj;
			AlarmActive = ____1_template_src.AlarmActive;
			LowLimit = ____1_template_src.LowLimit;
			HighLimit = ____1_template_src.HighLimit;
		}

		/// <summary>
		/// Always returns false. The two flags are not read.
		/// </summary>
		public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
			// __init is reached through virtual dispatch, so a subclass that overrides __init gets
			// its own defaults set by this call.
			__init(GlobalContext);
			bool result = default(bool);
			return result;
		}
	}

	/// <summary>
	/// Nothing orders the bounds. The defaults run 0 &lt; 5 &lt; 20 &lt; 100 for MinValue,
	/// DangerValue, WarnValue and MaxValue, but any assignment is kept as it stands.
	/// </summary>
	public class MeterRange {
		public float CurrentValue;
		public float MaxValue;
		public float WarnValue;
		public float DangerValue;
		public long BarColor;
		public float MinValue;

		public MeterRange(IGlobalContext GlobalContext) {
			__GlobalContext ____1_context = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}
		
		/// <summary>
		/// Leaves every field at its type default, so MaxValue is 0, not 100, and BarColor is 0. An
		/// instance made this way needs Reset or __MOVE before use.
		/// </summary>
		public MeterRange() {
		}

		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext ____1_context = (__GlobalContext)GlobalContext;
			CurrentValue = 0.0f;
			// Defaults give a 0 to 100 range, with the warning at 20 and the danger at 5.
			MaxValue = 100.0f;
			WarnValue = 20.0f;
			DangerValue = 5.0f;
			// Colours are kept as long so that values above the int range fit without a sign
			// change.
			BarColor = 4290822336L;
			MinValue = 0.0f;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext ____1_context = (__GlobalContext)GlobalContext;
			MeterRange ____3_template_copy = new MeterRange();
			____3_template_copy.__MOVE(this, GlobalContext);
			return ____3_template_copy;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			MeterRange ____2_template_src = (MeterRange)obj;
			CurrentValue = ____2_template_src.CurrentValue;
			MaxValue = ____2_template_src.MaxValue;
			WarnValue = ____2_template_src.WarnValue;
			DangerValue = ____2_template_src.DangerValue;
			BarColor = ____2_template_src.BarColor;
			MinValue = ____2_template_src.MinValue;
		}

		public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool result = default(bool);
			return result;
		}
	}

	/// <summary>
	/// MeterTicks has only the context constructor, so every instance gets its defaults from Reset.
	/// </summary>
	public class MeterTicks {
		public float Position;
		public short Divisions;
		public long LineColor;

		public MeterTicks(IGlobalContext GlobalContext) {
			__GlobalContext ____2_context = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext ____2_context = (__GlobalContext)GlobalContext;
			Position = 0.0f;
			Divisions = 0;
			LineColor = 4294901760L;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext ____2_context = (__GlobalContext)GlobalContext;
			// Uses the context constructor, since MeterTicks has no parameterless one. The
			// defaults it sets are overwritten by __MOVE straight away.
			MeterTicks ____4_template_copy = new MeterTicks(GlobalContext);
			____4_template_copy.__MOVE(this, GlobalContext);
			return ____4_template_copy;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			MeterTicks ____3_template_src = (MeterTicks)obj;
			Position = ____3_template_src.Position;
			Divisions = ____3_template_src.Divisions;
			LineColor = ____3_template_src.LineColor;
		}

		public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool result = default(bool);
			return result;
		}
	}

	/// <summary>
	/// Both child objects are created in __init. An instance built through the constructor
	/// therefore never starts with a null Scale or Legend.
	/// </summary>
	public class MeterDisplay2 {
		public long FillColor;
		public MeterTicks Scale;
		public bool Visible;
		public MeterScaleList Legend;

		public MeterDisplay2(IGlobalContext GlobalContext) {
			__GlobalContext ____1_context = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext ____1_context = (__GlobalContext)GlobalContext;
			FillColor = 4278255360L;
			// Creates new child objects on each init, so a Reset drops any reference shared from
			// elsewhere.
			Scale = new MeterTicks(GlobalContext);
			Visible = true;
			Legend = new MeterScaleList(GlobalContext);
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext ____1_context = (__GlobalContext)GlobalContext;
			// The constructor allocates a fresh Scale and Legend, and __MOVE then replaces them
			// with deep copies. Each copy therefore creates its children twice.
			MeterDisplay2 ____3_template_copy = new MeterDisplay2(GlobalContext);
			____3_template_copy.__MOVE(this, GlobalContext);
			return ____3_template_copy;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			MeterDisplay2 ____2_template_src = (MeterDisplay2)obj;
			FillColor = ____2_template_src.FillColor;
			// Deep copies keep the source and the copy from sharing one Scale or Legend object.
			Scale = (MeterTicks)____2_template_src.Scale.__getDeepCopy(GlobalContext);
			Visible = ____2_template_src.Visible;
			Legend = (MeterScaleList)____2_template_src.Legend.__getDeepCopy(GlobalContext);
		}

		public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool result = default(bool);
			return result;
		}
	}
}

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems {
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

	/// <summary>
	/// Two independent booleans, both false after Reset. This class is the base of
	/// IndexedVisuElement.
	/// </summary>
	public class VisuElementFlags {
		public bool IsHidden;
		public bool IsLocked;

		public VisuElementFlags(IGlobalContext GlobalContext) {
			__GlobalContext ____2_context = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}

		public VisuElementFlags() {
		}

		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext ____2_context = (__GlobalContext)GlobalContext;
			IsHidden = false;
			IsLocked = false;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext ____2_context = (__GlobalContext)GlobalContext;
			// __getDeepCopy is virtual and overridden in IndexedVisuElement. Calling it through a
			// VisuElementFlags reference on a derived object still returns the derived type.
			VisuElementFlags ____4_template_copy = new VisuElementFlags();
			____4_template_copy.__MOVE(this, GlobalContext);
			return ____4_template_copy;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			VisuElementFlags ____3_template_src = (VisuElementFlags)obj;
			IsHidden = ____3_template_src.IsHidden;
			IsLocked = ____3_template_src.IsLocked;
		}

		public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool result = default(bool);
			return result;
		}
	}

	/// <summary>
	/// Adds a start and end index as shorts. No check keeps StartIndex at or below EndIndex.
	/// </summary>
	public class IndexedVisuElement : VisuElementFlags {
		public short StartIndex;
		public short EndIndex;

		/// <summary>
		/// The base constructor already runs Reset, which calls this class's overridden __init.
		/// Reset then runs again here, which is harmless because __init only assigns fixed values.
		/// </summary>
		public IndexedVisuElement(IGlobalContext GlobalContext) : base(GlobalContext) {
			__GlobalContext ____3_context = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}

		public override void __init(IGlobalContext GlobalContext) {
			base.__init(GlobalContext);
			__GlobalContext ____3_context = (__GlobalContext)GlobalContext;
			StartIndex = 0;
			EndIndex = 0;
		}

		public override object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext ____3_context = (__GlobalContext)GlobalContext;
			// Building through the context constructor runs Reset twice before __MOVE overwrites
			// all four fields.
			IndexedVisuElement ____5_derived_copy = new IndexedVisuElement(GlobalContext);
			____5_derived_copy.__MOVE(this, GlobalContext);
			return ____5_derived_copy;
		}

		public override void __MOVE(object obj, IGlobalContext GlobalContext) {
			// The source must be an IndexedVisuElement. Passing a plain VisuElementFlags throws
			// InvalidCastException even though the two flag fields exist on it.
			IndexedVisuElement ____4_derived_src = (IndexedVisuElement)obj;
			// Copies the VisuElementFlags fields itself. A new base field must be added here too.
			IsHidden = ____4_derived_src.IsHidden;
			IsLocked = ____4_derived_src.IsLocked;
			StartIndex = ____4_derived_src.StartIndex;
			EndIndex = ____4_derived_src.EndIndex;
		}

		/// <summary>
		/// Declared virtual, not override, so this Reset hides VisuElementFlags.Reset. A call
		/// through a base reference runs the base Reset instead. Both reach the same overridden
		/// __init, so the result is the same either way.
		/// </summary>
		public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool result = default(bool);
			return result;
		}
	}
}
