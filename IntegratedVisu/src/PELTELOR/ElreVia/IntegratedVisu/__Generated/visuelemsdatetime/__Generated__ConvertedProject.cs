/*
 * Holds the data for a date/time display element as a tree of classes, plus a few classes that
 * only hold short constants. Each data class follows one pattern: the constructor that takes the
 * context calls Reset, Reset calls __init, and __init sets every value field to its default and
 * builds fresh nested objects. __getDeepCopy makes a new instance and calls __MOVE on it with the
 * current object as source. __MOVE copies value fields directly and replaces each nested object
 * with the result of that object's own __getDeepCopy. DateTimeVisu sits at the root and owns a
 * DateTimeElement5 and a DateTimeLayout2, which in turn own the field classes and their
 * ElementStyle objects.
 */
using System;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.ConvertedIECCode;
#pragma warning disable 162
#pragma warning disable 219

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	/// <summary>
	/// Root data for one date/time element, made of its element part and its layout part.
	/// </summary>
	public class DateTimeVisu
	{
		/// <summary>
		/// Returns a fully populated instance: Reset runs __init, so Element and Layout are
		/// non-null by the time the constructor ends.
		/// </summary>
		public DateTimeVisu(IGlobalContext GlobalContext) : base()
		{
			// The cast throws InvalidCastException when the context is not a __GlobalContext,
			// before any field is set.
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			this.Reset(initRetains: false, inCopyCode: false, GlobalContext: GlobalContext);
		}

		/// <summary>
		/// This field is public and can be reassigned. __MOVE and Reset replace the reference
		/// instead of updating the object in place, so any reference to the old Element held
		/// elsewhere keeps the old data.
		/// </summary>
		public DateTimeElement5 Element;
		public DateTimeLayout2 Layout;
		/// <summary>
		/// __init is virtual and is reached from the constructor through Reset, so an override in a
		/// derived class runs before that derived class's constructor body.
		/// </summary>
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			// Every call builds new nested objects, and each of them runs its own constructor and
			// defaults, so whatever Element and Layout held before is dropped.
			this.Element = new DateTimeElement5(GlobalContext);
			this.Layout = new DateTimeLayout2(GlobalContext);
		}

		/// <summary>
		/// Builds a default instance and then overwrites it. The result shares no nested object
		/// with this one.
		/// </summary>
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			// The constructor already builds a default Element and Layout, and __MOVE then
			// replaces both, so that default pair is built only to be discarded.
			DateTimeVisu target = new DateTimeVisu(GlobalContext);
			target.__MOVE(this, GlobalContext);
			return target;
		}

		/// <summary>
		/// Replaces Element and Layout with deep copies, so later changes to the source do not
		/// reach this instance. The cast throws InvalidCastException if obj is not a DateTimeVisu.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			// A null obj passes the cast and then fails with NullReferenceException at
			// source.Element. A source whose Element or Layout is null fails the same way.
			DateTimeVisu source = (DateTimeVisu)obj;
			// The new fields take the copies and never source.Element itself, which keeps this
			// instance and the source from sharing nested objects. Element is copied before
			// Layout, so if copying Layout throws, this instance is left with the new Element and
			// the old Layout.
			this.Element = (DateTimeElement5)source.Element.__getDeepCopy(GlobalContext);
			this.Layout = (DateTimeLayout2)source.Layout.__getDeepCopy(GlobalContext);
		}

		/// <summary>
		/// Both flags are ignored and the result is always false. Every field is replaced with a
		/// new default object.
		/// </summary>
		public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			// Because __init is virtual, Reset applies the defaults defined by the runtime type of
			// the object, not only those declared here.
			__init(GlobalContext);
			bool armed = false;
			return armed;
		}
	}
	/// <summary>
	/// Font, position and appearance of the element, each owned exclusively after a copy.
	/// </summary>
	public class DateTimeElement5
	{
		/// <summary>
		/// Follows the same pattern as DateTimeVisu: Reset runs __init, so Base, Position and
		/// Appearance are all set before the constructor returns.
		/// </summary>
		public DateTimeElement5(IGlobalContext GlobalContext) : base()
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			this.Reset(initRetains: false, inCopyCode: false, GlobalContext: GlobalContext);
		}

		/// <summary>
		/// Base is a FontSettings from the visuelembase namespace, so its defaults and its copy
		/// behaviour come from that class.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings Base;
		public ElementOffset Position;
		public ElementStyle Appearance;
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			// Each call to __init creates three new nested objects and replaces any earlier ones.
			this.Base = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
			this.Position = new ElementOffset(GlobalContext);
			this.Appearance = new ElementStyle(GlobalContext);
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			// Building the target with the context creates a default Base, Position and
			// Appearance, which __MOVE replaces straight away.
			DateTimeElement5 target = new DateTimeElement5(GlobalContext);
			target.__MOVE(this, GlobalContext);
			return target;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			DateTimeElement5 source = (DateTimeElement5)obj;
			// The result of __getDeepCopy is typed as object and cast back to FontSettings, so the
			// cast throws InvalidCastException if that method ever returns another type.
			this.Base = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)source.Base.__getDeepCopy(GlobalContext);
			this.Position = (ElementOffset)source.Position.__getDeepCopy(GlobalContext);
			this.Appearance = (ElementStyle)source.Appearance.__getDeepCopy(GlobalContext);
		}

		public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool armed = false;
			return armed;
		}
	}
	/// <summary>
	/// X and Y start at 0 and are 64-bit.
	/// </summary>
	public class ElementOffset
	{
		/// <summary>
		/// Leaves X and Y at the runtime default of 0 without calling Reset. Because __init also
		/// sets 0, both constructors give the same values.
		/// </summary>
		public ElementOffset() : base()
		{
		}

		/// <summary>
		/// Unlike the parameterless constructor, this one casts the context, so it throws
		/// InvalidCastException for any context that is not a __GlobalContext.
		/// </summary>
		public ElementOffset(IGlobalContext GlobalContext) : base()
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			this.Reset(initRetains: false, inCopyCode: false, GlobalContext: GlobalContext);
		}

		public long X;
		public long Y;
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			this.X = (long)0L;
			this.Y = (long)0L;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			// Uses the parameterless constructor, which skips Reset. This is correct only because
			// __MOVE below assigns every field.
			ElementOffset target = new ElementOffset();
			target.__MOVE(this, GlobalContext);
			return target;
		}

		/// <summary>
		/// Copies by value. Both fields are long, so no object is shared: a copy made from X = 5, Y
		/// = -3 stays 5 and -3 even if the source changes later.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			ElementOffset source = (ElementOffset)obj;
			this.X = source.X;
			this.Y = source.Y;
		}

		public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool armed = false;
			return armed;
		}
	}
	/// <summary>
	/// Holds four value fields that start at false or 0. It has only the constructor that takes the
	/// context, so its __getDeepCopy runs Reset before __MOVE overwrites all four fields.
	/// </summary>
	public class ElementStyle
	{
		public ElementStyle(IGlobalContext GlobalContext) : base()
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			this.Reset(initRetains: false, inCopyCode: false, GlobalContext: GlobalContext);
		}

		public bool IsActive;
		/// <summary>
		/// Style is a short, and this class does not tie it to any of the constant classes in this
		/// file, so any value from -32768 to 32767 is stored as given.
		/// </summary>
		public short Style;
		public long Size;
		/// <summary>
		/// Within this class Counter is set only by __init and __MOVE.
		/// </summary>
		public long Counter;
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			this.IsActive = false;
			this.Style = (short)0;
			this.Size = (long)0L;
			this.Counter = (long)0L;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			// Because this constructor runs Reset first, a field that __MOVE does not copy would
			// keep its __init default, not the value of the source.
			ElementStyle target = new ElementStyle(GlobalContext);
			target.__MOVE(this, GlobalContext);
			return target;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			// All four values are copied. A field added to the class must be added here and in
			// __init as well, or copies will carry the default instead of the source value.
			ElementStyle source = (ElementStyle)obj;
			this.IsActive = source.IsActive;
			this.Style = source.Style;
			this.Size = source.Size;
			this.Counter = source.Counter;
		}

		public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool armed = false;
			return armed;
		}
	}
	/// <summary>
	/// Short constants 0..2. Here 0 is None.
	/// </summary>
	public class ModeValues
	{
		/// <summary>
		/// Instances carry no state, so the constants are read through the type name.
		/// </summary>
		public ModeValues() : base()
		{
		}

		/// <summary>
		/// A short field left at its default of 0 compares equal to None.
		/// </summary>
		public const short None = (short)0;
		public const short First = (short)1;
		public const short Second = (short)2;
	}
	/// <summary>
	/// Each part of the layout is a separate object, and __MOVE deep-copies each one.
	/// </summary>
	public class DateTimeLayout2
	{
		/// <summary>
		/// Reset builds all six nested parts, each of which builds its own defaults, so one layout
		/// creates four FontSettings objects in total (one in each of the four field objects).
		/// </summary>
		public DateTimeLayout2(IGlobalContext GlobalContext) : base()
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			this.Reset(initRetains: false, inCopyCode: false, GlobalContext: GlobalContext);
		}

		/// <summary>
		/// Hours, Minutes and Seconds are three separate DateTimeField objects, so a change to one
		/// never reaches the others.
		/// </summary>
		public DateTimeField Hours;
		public DateTimeField Minutes;
		public DateTimeField Seconds;
		/// <summary>
		/// DayField and SpinField use their own classes, which share no base type with
		/// DateTimeField, so code cannot handle all five fields through a single type.
		/// </summary>
		public DateTimeFieldEx DayField;
		public DateTimeSpinField SpinField;
		/// <summary>
		/// This ElementStyle is separate from DateTimeElement5.Appearance. Each __init creates its
		/// own object, and the two are never linked.
		/// </summary>
		public ElementStyle Appearance;
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			this.Hours = new DateTimeField(GlobalContext);
			this.Minutes = new DateTimeField(GlobalContext);
			this.Seconds = new DateTimeField(GlobalContext);
			this.DayField = new DateTimeFieldEx(GlobalContext);
			this.SpinField = new DateTimeSpinField(GlobalContext);
			this.Appearance = new ElementStyle(GlobalContext);
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			// The default parts built by this constructor are all replaced by __MOVE, so one copy
			// builds each part twice.
			DateTimeLayout2 target = new DateTimeLayout2(GlobalContext);
			target.__MOVE(this, GlobalContext);
			return target;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			DateTimeLayout2 source = (DateTimeLayout2)obj;
			// The six parts are copied in declaration order. If a later copy throws, the parts
			// before it have already been replaced on this instance.
			this.Hours = (DateTimeField)source.Hours.__getDeepCopy(GlobalContext);
			this.Minutes = (DateTimeField)source.Minutes.__getDeepCopy(GlobalContext);
			this.Seconds = (DateTimeField)source.Seconds.__getDeepCopy(GlobalContext);
			this.DayField = (DateTimeFieldEx)source.DayField.__getDeepCopy(GlobalContext);
			this.SpinField = (DateTimeSpinField)source.SpinField.__getDeepCopy(GlobalContext);
			this.Appearance = (ElementStyle)source.Appearance.__getDeepCopy(GlobalContext);
		}

		public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool armed = false;
			return armed;
		}
	}
	/// <summary>
	/// One time-part field. Increment starts at 1, while every other number starts at 0, so
	/// MinValue and MaxValue begin as the single value 0.
	/// </summary>
	public class DateTimeField
	{
		/// <summary>
		/// Builds a field whose Base is a new FontSettings and whose numbers hold the defaults set
		/// in __init.
		/// </summary>
		public DateTimeField(IGlobalContext GlobalContext) : base()
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			this.Reset(initRetains: false, inCopyCode: false, GlobalContext: GlobalContext);
		}

		/// <summary>
		/// Base is the only reference field in this class. The other nine fields are values, so
		/// __MOVE copies them directly.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings Base;
		public bool IsActive;
		public short Style;
		public long Ticks;
		public bool IsLocked;
		public short Step;
		public long Counter;
		/// <summary>
		/// The short type bounds these values to -32768..32767. The pair is stored exactly as
		/// given, and no ordering is applied between MinValue and MaxValue.
		/// </summary>
		public short MinValue;
		public short MaxValue;
		public short Increment;
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			// Every Reset replaces Base with a new object, so references to the old Base held
			// elsewhere no longer track this field.
			this.Base = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
			this.IsActive = false;
			this.Style = (short)0;
			this.Ticks = (long)0L;
			this.IsLocked = false;
			this.Step = (short)0;
			this.Counter = (long)0L;
			this.MinValue = (short)0;
			this.MaxValue = (short)0;
			// This is the only non-zero default in the field.
			this.Increment = (short)1;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			DateTimeField target = new DateTimeField(GlobalContext);
			target.__MOVE(this, GlobalContext);
			return target;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			// Base goes through its own __getDeepCopy, while the other nine fields are plain value
			// assignments, so the copy shares no field storage with the source beyond whatever
			// FontSettings itself shares.
			DateTimeField source = (DateTimeField)obj;
			this.Base = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)source.Base.__getDeepCopy(GlobalContext);
			this.IsActive = source.IsActive;
			this.Style = source.Style;
			this.Ticks = source.Ticks;
			this.IsLocked = source.IsLocked;
			this.Step = source.Step;
			this.Counter = source.Counter;
			this.MinValue = source.MinValue;
			this.MaxValue = source.MaxValue;
			this.Increment = source.Increment;
		}

		public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool armed = false;
			return armed;
		}
	}
	/// <summary>
	/// Short constants 0..3. Here 0 is None.
	/// </summary>
	public class ViewModes
	{
		/// <summary>
		/// Instances carry no state, so the constants are read through the type name.
		/// </summary>
		public ViewModes() : base()
		{
		}

		public const short None = (short)0;
		public const short First = (short)1;
		public const short Second = (short)2;
		public const short Third = (short)3;
	}
	/// <summary>
	/// Holds the same members as DateTimeField plus two repeat members. It does not derive from it,
	/// so a change to one class must be repeated in the other.
	/// </summary>
	public class DateTimeFieldEx
	{
		/// <summary>
		/// Like DateTimeField, this runs Reset so that Base is built and Increment is set to 1
		/// before the constructor returns.
		/// </summary>
		public DateTimeFieldEx(IGlobalContext GlobalContext) : base()
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			this.Reset(initRetains: false, inCopyCode: false, GlobalContext: GlobalContext);
		}

		/// <summary>
		/// The two repeat members are declared before Base, unlike the layout of DateTimeField, and
		/// __init and __MOVE follow this same order.
		/// </summary>
		public bool IsRepeating;
		/// <summary>
		/// RepeatCount is a short that starts at 0, with IsRepeating false.
		/// </summary>
		public short RepeatCount;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings Base;
		public bool IsActive;
		public short Style;
		public long Ticks;
		public bool IsLocked;
		public short Step;
		public long Counter;
		public short MinValue;
		public short MaxValue;
		public short Increment;
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			this.IsRepeating = false;
			this.RepeatCount = (short)0;
			this.Base = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
			this.IsActive = false;
			this.Style = (short)0;
			this.Ticks = (long)0L;
			this.IsLocked = false;
			this.Step = (short)0;
			this.Counter = (long)0L;
			this.MinValue = (short)0;
			this.MaxValue = (short)0;
			// Increment starts at 1 here, as it does in DateTimeField, so a default
			// DateTimeFieldEx and a default DateTimeField hold the same values in their shared
			// members.
			this.Increment = (short)1;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			DateTimeFieldEx target = new DateTimeFieldEx(GlobalContext);
			target.__MOVE(this, GlobalContext);
			return target;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			// All twelve fields are copied: Base through __getDeepCopy and the other eleven by
			// value.
			DateTimeFieldEx source = (DateTimeFieldEx)obj;
			this.IsRepeating = source.IsRepeating;
			this.RepeatCount = source.RepeatCount;
			this.Base = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)source.Base.__getDeepCopy(GlobalContext);
			this.IsActive = source.IsActive;
			this.Style = source.Style;
			this.Ticks = source.Ticks;
			this.IsLocked = source.IsLocked;
			this.Step = source.Step;
			this.Counter = source.Counter;
			this.MinValue = source.MinValue;
			this.MaxValue = source.MaxValue;
			this.Increment = source.Increment;
		}

		public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool armed = false;
			return armed;
		}
	}
	/// <summary>
	/// Holds the DateTimeField members plus wrapping, offset, timestamp and divisor members.
	/// </summary>
	public class DateTimeSpinField
	{
		/// <summary>
		/// Runs Reset, so Base is built and both Increment and Divisor hold 1 when the constructor
		/// returns.
		/// </summary>
		public DateTimeSpinField(IGlobalContext GlobalContext) : base()
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			this.Reset(initRetains: false, inCopyCode: false, GlobalContext: GlobalContext);
		}

		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings Base;
		public bool IsActive;
		public short Style;
		public long Ticks;
		public bool IsLocked;
		public short Step;
		public long Counter;
		public short MinValue;
		public short MaxValue;
		public short Increment;
		/// <summary>
		/// The four extra members follow Increment and start at false, 0, 0 and 1.
		/// </summary>
		public bool IsWrapping;
		public short Offset;
		public long Timestamp;
		public short Divisor;
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			this.Base = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
			this.IsActive = false;
			this.Style = (short)0;
			this.Ticks = (long)0L;
			this.IsLocked = false;
			this.Step = (short)0;
			this.Counter = (long)0L;
			this.MinValue = (short)0;
			this.MaxValue = (short)0;
			this.Increment = (short)1;
			this.IsWrapping = false;
			this.Offset = (short)0;
			this.Timestamp = (long)0L;
			// Divisor starts at 1, not 0, like Increment.
			this.Divisor = (short)1;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			DateTimeSpinField target = new DateTimeSpinField(GlobalContext);
			target.__MOVE(this, GlobalContext);
			return target;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			// Copies fourteen fields: Base through __getDeepCopy and thirteen by value, in
			// declaration order.
			DateTimeSpinField source = (DateTimeSpinField)obj;
			this.Base = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)source.Base.__getDeepCopy(GlobalContext);
			this.IsActive = source.IsActive;
			this.Style = source.Style;
			this.Ticks = source.Ticks;
			this.IsLocked = source.IsLocked;
			this.Step = source.Step;
			this.Counter = source.Counter;
			this.MinValue = source.MinValue;
			this.MaxValue = source.MaxValue;
			this.Increment = source.Increment;
			this.IsWrapping = source.IsWrapping;
			this.Offset = source.Offset;
			this.Timestamp = source.Timestamp;
			this.Divisor = source.Divisor;
		}

		public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool armed = false;
			return armed;
		}
	}
	/// <summary>
	/// Short constants 0..2, named Empty, Partial and Full.
	/// </summary>
	public class ArrowKeyStates
	{
		/// <summary>
		/// Instances carry no state, and Empty is 0, the same as a short field's default.
		/// </summary>
		public ArrowKeyStates() : base()
		{
		}

		public const short Empty = (short)0;
		public const short Partial = (short)1;
		public const short Full = (short)2;
	}
	/// <summary>
	/// One date/time entry. Month and Year are int, while the other parts are short.
	/// </summary>
	public class DateEntry
	{
		/// <summary>
		/// Skips Reset, so an object built this way and not filled by __MOVE holds Month 0, Year 0,
		/// Day 0 and Offset 0, instead of 1, 2015, 28 and -1.
		/// </summary>
		public DateEntry() : base()
		{
		}

		/// <summary>
		/// Runs Reset, so the entry starts with the defaults set in __init.
		/// </summary>
		public DateEntry(IGlobalContext GlobalContext) : base()
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			this.Reset(initRetains: false, inCopyCode: false, GlobalContext: GlobalContext);
		}

		public int Month;
		public int Year;
		public short Hour;
		public short Day;
		public short Minute;
		public short Second;
		public short Offset;
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			// The default entry is day 28 of month 1 of year 2015 at 00:00:00, with Offset at -1.
			this.Month = (int)1;
			this.Year = (int)2015;
			this.Hour = (short)0;
			this.Day = (short)28;
			this.Minute = (short)0;
			this.Second = (short)0;
			// The int -1 is narrowed to short, and since it fits, the value stays -1.
			this.Offset = (short)-(1);
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			// The parameterless constructor skips Reset, so the defaults are never applied to the
			// copy. __MOVE then overwrites all seven fields.
			DateEntry target = new DateEntry();
			target.__MOVE(this, GlobalContext);
			return target;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			// Every field is a value type, so the copy is independent of the source once this
			// method returns.
			DateEntry source = (DateEntry)obj;
			this.Month = source.Month;
			this.Year = source.Year;
			this.Hour = source.Hour;
			this.Day = source.Day;
			this.Minute = source.Minute;
			this.Second = source.Second;
			this.Offset = source.Offset;
		}

		public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool armed = false;
			return armed;
		}
	}
	/// <summary>
	/// All five fields start at 0. Note that Month 0 here differs from the DateEntry default of 1.
	/// </summary>
	public class TimeSnapshot
	{
		/// <summary>
		/// Skips Reset. Since every default in __init is also 0, this gives the same values as the
		/// constructor that takes the context.
		/// </summary>
		public TimeSnapshot() : base()
		{
		}

		public TimeSnapshot(IGlobalContext GlobalContext) : base()
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			this.Reset(initRetains: false, inCopyCode: false, GlobalContext: GlobalContext);
		}

		/// <summary>
		/// Ticks and Marker are long, while Days, Month and Year are int.
		/// </summary>
		public long Ticks;
		public int Days;
		public int Month;
		public int Year;
		public long Marker;
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			this.Ticks = (long)0L;
			this.Days = (int)0;
			this.Month = (int)0;
			this.Year = (int)0;
			this.Marker = (long)0L;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			// The parameterless constructor is enough because __MOVE assigns every field.
			TimeSnapshot target = new TimeSnapshot();
			target.__MOVE(this, GlobalContext);
			return target;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			// Copies all five values. A field added later must be added here, or copies made by
			// __getDeepCopy will hold 0 for it.
			TimeSnapshot source = (TimeSnapshot)obj;
			this.Ticks = source.Ticks;
			this.Days = source.Days;
			this.Month = source.Month;
			this.Year = source.Year;
			this.Marker = source.Marker;
		}

		public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool armed = false;
			return armed;
		}
	}
	/// <summary>
	/// Both bounds start at 1, so the default range holds exactly one value.
	/// </summary>
	public class RangeBounds
	{
		/// <summary>
		/// Skips Reset, so both bounds stay at 0 rather than 1 until __MOVE fills them.
		/// </summary>
		public RangeBounds() : base()
		{
		}

		public RangeBounds(IGlobalContext GlobalContext) : base()
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			this.Reset(initRetains: false, inCopyCode: false, GlobalContext: GlobalContext);
		}

		/// <summary>
		/// Both bounds are int and are stored as given, with no check that Minimum stays at or
		/// below Maximum.
		/// </summary>
		public int Minimum;
		public int Maximum;
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			this.Minimum = (int)1;
			this.Maximum = (int)1;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			// The parameterless constructor is enough because __MOVE assigns both bounds.
			RangeBounds target = new RangeBounds();
			target.__MOVE(this, GlobalContext);
			return target;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			// Because RangeBounds is built with the parameterless constructor, a bound left out of
			// this method would be 0 in the copy, not 1.
			RangeBounds source = (RangeBounds)obj;
			this.Minimum = source.Minimum;
			this.Maximum = source.Maximum;
		}

		public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool armed = false;
			return armed;
		}
	}
	/// <summary>
	/// Short constants 0 and 1.
	/// </summary>
	public class FlagValues
	{
		/// <summary>
		/// Instances carry no state, so the constants are read through the type name.
		/// </summary>
		public FlagValues() : base()
		{
		}

		public const short None = (short)0;
		public const short Single = (short)1;
	}
	/// <summary>
	/// Button identifiers 0..5, each distinct. Code that compares a stored value against them
	/// depends on these exact numbers.
	/// </summary>
	public class ButtonIds
	{
		/// <summary>
		/// Instances carry no state, so the constants are read through the type name.
		/// </summary>
		public ButtonIds() : base()
		{
		}

		/// <summary>
		/// Previous is 0, which is also the default of a short, so an unset short field compares
		/// equal to Previous.
		/// </summary>
		public const short Previous = (short)0;
		public const short Next = (short)1;
		public const short Today = (short)2;
		public const short Confirm = (short)3;
		public const short Cancel = (short)4;
		/// <summary>
		/// This constant shares its name with the Reset methods of the data classes, but it is a
		/// short in a separate class and is not connected to them.
		/// </summary>
		public const short Reset = (short)5;
	}
}
