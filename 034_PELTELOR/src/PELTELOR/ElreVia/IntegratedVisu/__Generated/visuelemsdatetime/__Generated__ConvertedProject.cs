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
		public DateTimeVisu(IGlobalContext GlobalContext) : base()
		{
			// The cast throws InvalidCastException when the context is not a __GlobalContext,
			// before any field is set.
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			this.Reset(initRetains: false, inCopyCode: false, GlobalContext: GlobalContext);
		}

		public DateTimeElement5 Element;
		public DateTimeLayout2 Layout;
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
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
			DateTimeVisu source = (DateTimeVisu)obj;
			this.Element = (DateTimeElement5)source.Element.__getDeepCopy(GlobalContext);
			this.Layout = (DateTimeLayout2)source.Layout.__getDeepCopy(GlobalContext);
		}

		/// <summary>
		/// Both flags are ignored and the result is always false. Every field is replaced with a
		/// new default object.
		/// </summary>
		public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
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
		public DateTimeElement5(IGlobalContext GlobalContext) : base()
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			this.Reset(initRetains: false, inCopyCode: false, GlobalContext: GlobalContext);
		}

		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings Base;
		public ElementOffset Position;
		public ElementStyle Appearance;
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			this.Base = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
			this.Position = new ElementOffset(GlobalContext);
			this.Appearance = new ElementStyle(GlobalContext);
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			DateTimeElement5 target = new DateTimeElement5(GlobalContext);
			target.__MOVE(this, GlobalContext);
			return target;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			DateTimeElement5 source = (DateTimeElement5)obj;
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
		public ElementOffset() : base()
		{
		}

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
	public class ElementStyle
	{
		public ElementStyle(IGlobalContext GlobalContext) : base()
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			this.Reset(initRetains: false, inCopyCode: false, GlobalContext: GlobalContext);
		}

		public bool IsActive;
		public short Style;
		public long Size;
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
			ElementStyle target = new ElementStyle(GlobalContext);
			target.__MOVE(this, GlobalContext);
			return target;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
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
		public ModeValues() : base()
		{
		}

		public const short None = (short)0;
		public const short First = (short)1;
		public const short Second = (short)2;
	}
	/// <summary>
	/// Each part of the layout is a separate object, and __MOVE deep-copies each one.
	/// </summary>
	public class DateTimeLayout2
	{
		public DateTimeLayout2(IGlobalContext GlobalContext) : base()
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			this.Reset(initRetains: false, inCopyCode: false, GlobalContext: GlobalContext);
		}

		public DateTimeField Hours;
		public DateTimeField Minutes;
		public DateTimeField Seconds;
		public DateTimeFieldEx DayField;
		public DateTimeSpinField SpinField;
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
			DateTimeLayout2 target = new DateTimeLayout2(GlobalContext);
			target.__MOVE(this, GlobalContext);
			return target;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			DateTimeLayout2 source = (DateTimeLayout2)obj;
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
		public DateTimeField(IGlobalContext GlobalContext) : base()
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
		public DateTimeFieldEx(IGlobalContext GlobalContext) : base()
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			this.Reset(initRetains: false, inCopyCode: false, GlobalContext: GlobalContext);
		}

		public bool IsRepeating;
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
	/// Holds arrow-key and selection state for the picker. Only RightArrowPressed and
	/// LeftArrowPressed can be reached by name through IVariableOwner.
	/// </summary>
	public class ArrowKeyOwner : IVariableOwner
	{
		public ArrowKeyOwner(IGlobalContext GlobalContext) : base()
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			this.Reset(initRetains: false, inCopyCode: false, GlobalContext: GlobalContext);
		}

		public short Selected;
		public long Elapsed;
		public short Row;
		public short Column;
		public short Level;
		public long Total;
		public DateEntry[] Entries;
		public sbyte Focus;
		public bool RightArrowPressed;
		public bool LeftArrowPressed;
		public short[] Buffer;
		public bool IsDirty;
		public bool IsModified;
		public bool IsHeld;
		public long StartTicks;
		public long EndTicks;
		public short Bias;
		public short Shift;
		public bool IsPending;
		/// <summary>
		/// Rebuilds every field, including fresh Entries and Buffer arrays, so a Reset drops any
		/// references handed out earlier to the old arrays.
		/// </summary>
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			// Starts at -1 rather than 0, so a selection of index 0 can be told apart from no
			// selection at all.
			this.Selected = (short)-(1);
			this.Elapsed = (long)0L;
			this.Row = (short)0;
			this.Column = (short)0;
			this.Level = (short)0;
			this.Total = (long)0L;
			ArrowKeyOwner __instance__ = this;
			int z1;
			int[] localArray1;
			localArray1 = new int[1];
			localArray1[0] = (int)12;
			// The dimension list holds one length, 12, which must match the loop bound below. If
			// the created array is shorter, the loop throws IndexOutOfRangeException.
			__instance__.Entries = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_59(localArray1, GlobalContext);
			z1 = 0;
			// Each slot gets its own DateEntry, so entries never alias one another. Each one
			// starts from the DateEntry defaults.
			for (; z1 < 12; z1 += 1)
			{
				Entries[z1] = new DateEntry(GlobalContext);
			}
			// Same -1 start as Selected, stored in a signed byte. The range is therefore
			// -128..127.
			this.Focus = (sbyte)-(1);
			this.RightArrowPressed = false;
			this.LeftArrowPressed = false;
			ArrowKeyOwner __instance2__ = this;
			int[] localArray3;
			localArray3 = new int[1];
			localArray3[0] = (int)15;
			// One dimension of length 15. This is separate from the 12 entries above.
			__instance2__.Buffer = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_1(localArray3, GlobalContext);
			this.IsDirty = false;
			this.IsModified = false;
			this.IsHeld = false;
			this.StartTicks = (long)0L;
			this.EndTicks = (long)0L;
			this.Bias = (short)0;
			this.Shift = (short)0;
			this.IsPending = false;
		}

		/// <summary>
		/// The target is built through the context constructor so its Entries and Buffer arrays
		/// exist before __MOVE fills them. The copy then shares no array with the source.
		/// </summary>
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			ArrowKeyOwner target = new ArrowKeyOwner(GlobalContext);
			target.__MOVE(this, GlobalContext);
			return target;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			ArrowKeyOwner source = (ArrowKeyOwner)obj;
			this.Selected = source.Selected;
			this.Elapsed = source.Elapsed;
			this.Row = source.Row;
			this.Column = source.Column;
			this.Level = source.Level;
			this.Total = source.Total;
			// Entries and Buffer are copied into the arrays this instance already owns rather than
			// replaced, so both must exist before this call. __getDeepCopy ensures that by
			// constructing the target first, which runs __init.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.Entries, this.Entries, GlobalContext);
			this.Focus = source.Focus;
			this.RightArrowPressed = source.RightArrowPressed;
			this.LeftArrowPressed = source.LeftArrowPressed;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.Buffer, this.Buffer, GlobalContext);
			this.IsDirty = source.IsDirty;
			this.IsModified = source.IsModified;
			this.IsHeld = source.IsHeld;
			this.StartTicks = source.StartTicks;
			this.EndTicks = source.EndTicks;
			this.Bias = source.Bias;
			this.Shift = source.Shift;
			this.IsPending = source.IsPending;
		}

		/// <summary>
		/// Both flags are ignored: every call reinitialises all fields and returns false.
		/// </summary>
		public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool armed = false;
			return armed;
		}

		/// <summary>
		/// Always returns 0 whatever the name, because this owner exposes no numeric variables.
		/// </summary>
		public double GetValueAsDouble(string stVariable, IGlobalContext GlobalContext)
		{
			return 0d;
		}

		/// <summary>
		/// Resolves a variable name to one of the two arrow flags. The match is exact and
		/// case-sensitive through string.Equals. Any other name returns false, and a null name
		/// throws NullReferenceException.
		/// </summary>
		public bool GetValueAsBoolean(string stVariable, IGlobalContext GlobalContext)
		{
			bool result = false;
			if (stVariable.Equals("m_brightarrowpressed"))
			{
				result = this.RightArrowPressed;
			}
			else if (stVariable.Equals("m_bleftarrowpressed"))
			{
				result = this.LeftArrowPressed;
			}
			return result;
		}

		/// <summary>
		/// Always returns null, so callers must handle a null result for every name.
		/// </summary>
		public string GetValueAsString(string stVariable, IGlobalContext GlobalContext)
		{
			return null;
		}

		/// <summary>
		/// Does nothing, so numeric writes through this owner have no effect.
		/// </summary>
		public void WriteValueAsDouble(string stVariable, double value, IGlobalContext GlobalContext)
		{}

		/// <summary>
		/// Writes only the two arrow flags. A name that matches neither is ignored without error,
		/// and a null name throws NullReferenceException.
		/// </summary>
		public void WriteValueAsBoolean(string stVariable, bool value, IGlobalContext GlobalContext)
		{
			if (stVariable.Equals("m_brightarrowpressed"))
			{
				this.RightArrowPressed = value;
			}
			else if (stVariable.Equals("m_bleftarrowpressed"))
			{
				this.LeftArrowPressed = value;
			}
		}

		/// <summary>
		/// Does nothing, so string writes through this owner have no effect.
		/// </summary>
		public void WriteValueAsString(string stVariable, string value, IGlobalContext GlobalContext)
		{}

	}
	/// <summary>
	/// Short constants 0..2, named Empty, Partial and Full.
	/// </summary>
	public class ArrowKeyStates
	{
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
		public DateEntry() : base()
		{
		}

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
		public TimeSnapshot() : base()
		{
		}

		public TimeSnapshot(IGlobalContext GlobalContext) : base()
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			this.Reset(initRetains: false, inCopyCode: false, GlobalContext: GlobalContext);
		}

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
		public RangeBounds() : base()
		{
		}

		public RangeBounds(IGlobalContext GlobalContext) : base()
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			this.Reset(initRetains: false, inCopyCode: false, GlobalContext: GlobalContext);
		}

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
		public FlagValues() : base()
		{
		}

		public const short None = (short)0;
		public const short Single = (short)1;
	}
	/// <summary>
	/// Text, colour and alignment settings. Alignment starts at 0.
	/// </summary>
	public class DateTimeControl
	{
		public DateTimeControl(IGlobalContext GlobalContext) : base()
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			this.Reset(initRetains: false, inCopyCode: false, GlobalContext: GlobalContext);
		}

		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings Base;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook Text;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme Animation;
		public short Alignment;
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			this.Base = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
			this.Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			this.Animation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			this.Alignment = (short)0;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			DateTimeControl target = new DateTimeControl(GlobalContext);
			target.__MOVE(this, GlobalContext);
			return target;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			DateTimeControl source = (DateTimeControl)obj;
			this.Base = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)source.Base.__getDeepCopy(GlobalContext);
			this.Text = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)source.Text.__getDeepCopy(GlobalContext);
			this.Animation = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)source.Animation.__getDeepCopy(GlobalContext);
			this.Alignment = source.Alignment;
		}

		public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool armed = false;
			return armed;
		}
	}
	/// <summary>
	/// Button identifiers 0..5, each distinct. Code that compares a stored value against them
	/// depends on these exact numbers.
	/// </summary>
	public class ButtonIds
	{
		public ButtonIds() : base()
		{
		}

		public const short Previous = (short)0;
		public const short Next = (short)1;
		public const short Today = (short)2;
		public const short Confirm = (short)3;
		public const short Cancel = (short)4;
		public const short Reset = (short)5;
	}
}
