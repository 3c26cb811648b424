/*
 * Holds the plain data records used by the date and time elements, plus one constant holder and
 * one bit-mask class. Each record class follows one life cycle. Its constructor calls Reset, and
 * Reset calls __init to give every field its default. __getDeepCopy builds a fresh instance that
 * way, then lets __MOVE overwrite it from the source. __MOVE copies value fields directly, takes
 * nested objects from their own __getDeepCopy and fills strings in place through
 * __IecString.__MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode; //DateTimeEditor;
	/// <summary>
	/// Record with a nested FontSettings in Element and nine scalar fields; every field starts
	/// false or zero except Version, which starts at 1.
	/// </summary>
	public class DateTimeElement7
	{
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings Element;
		public bool IsActive;
		public short Mode;
		public long Timestamp;
		public bool IsLocked;
		public short Step;
		public long Offset;
		public short Kind;
		public short Flags;
		public short Version;
		public DateTimeElement7(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __FileScope = (__GlobalContext)GlobalContext;
			// Reset runs __init, so a new instance already has a fresh Element and all defaults
			// before the constructor returns; the two false flags have no effect because Reset
			// ignores them.
			Reset(false, false, GlobalContext);
		} //constructor;
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __FileScope = (__GlobalContext)GlobalContext;
			// Each __init allocates a new FontSettings, so a later Reset replaces Element instead
			// of clearing the old object, and anyone still holding the old reference keeps its
			// state.
			Element = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
			IsActive = false;
			Mode = 0;
			Timestamp = 0;
			IsLocked = false;
			Step = 0;
			Offset = 0;
			Kind = 0;
			Flags = 0;
			Version = 1;
		} //__init;
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __FileScope = (__GlobalContext)GlobalContext;
			// The new instance is already reset by its constructor; __MOVE then overwrites every
			// field, so the result matches this object field for field.
			DateTimeElement7 __result = new DateTimeElement7(GlobalContext);
			__result.__MOVE(this, GlobalContext);
			return __result;
		} //__getDeepCopy;
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The cast throws InvalidCastException when obj is another type, and a null obj fails
			// with NullReferenceException at the first field read.
			DateTimeElement7 __local = (DateTimeElement7)obj;
			// Element takes what the source Element's __getDeepCopy returns rather than the source
			// reference; the other fields are value types and are copied as they are.
			Element = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)__local.Element.__getDeepCopy(GlobalContext);
			IsActive = __local.IsActive;
			Mode = __local.Mode;
			Timestamp = __local.Timestamp;
			IsLocked = __local.IsLocked;
			Step = __local.Step;
			Offset = __local.Offset;
			Kind = __local.Kind;
			Flags = __local.Flags;
			Version = __local.Version;
		} //__MOVE;
		/// <summary>
		/// Both flags are ignored: Reset always reinitialises through __init and always returns
		/// false.
		/// </summary>
		public virtual bool Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		} //Reset;
	} //DateTimeElement7;
	/// <summary>
	/// Three value-type fields with zero or false defaults; because nothing is nested, __MOVE is a
	/// plain field copy.
	/// </summary>
	public class DateTimeValue
	{
		public bool IsActive;
		public short Mode;
		public long Timestamp;
		public DateTimeValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __FileScope = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		} //constructor;
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __FileScope = (__GlobalContext)GlobalContext;
			IsActive = false;
			Mode = 0;
			Timestamp = 0;
		} //__init;
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __FileScope = (__GlobalContext)GlobalContext;
			DateTimeValue __result = new DateTimeValue(GlobalContext);
			__result.__MOVE(this, GlobalContext);
			return __result;
		} //__getDeepCopy;
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			DateTimeValue __local = (DateTimeValue)obj;
			IsActive = __local.IsActive;
			Mode = __local.Mode;
			Timestamp = __local.Timestamp;
		} //__MOVE;
		public virtual bool Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		} //Reset;
	} //DateTimeValue;
	/// <summary>
	/// Holds a visibility flag, a level and a start/end pair; nothing here relates StartTime to
	/// EndTime, and Reset sets both to 0.
	/// </summary>
	public class DateTimeRange2
	{
		public bool IsVisible;
		public short Level;
		public long StartTime;
		public long EndTime;
		public DateTimeRange2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __FileScope = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		} //constructor;
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __FileScope = (__GlobalContext)GlobalContext;
			IsVisible = false;
			Level = 0;
			StartTime = 0;
			EndTime = 0;
		} //__init;
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __FileScope = (__GlobalContext)GlobalContext;
			DateTimeRange2 __result = new DateTimeRange2(GlobalContext);
			__result.__MOVE(this, GlobalContext);
			return __result;
		} //__getDeepCopy;
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			DateTimeRange2 __local = (DateTimeRange2)obj;
			IsVisible = __local.IsVisible;
			Level = __local.Level;
			StartTime = __local.StartTime;
			EndTime = __local.EndTime;
		} //__MOVE;
		public virtual bool Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		} //Reset;
	} //DateTimeRange2;
	public class DateTimeText
	{
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Text;
		public short Length;
		public short Alignment;
		public DateTimeText(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __FileScope = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		} //constructor;
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __FileScope = (__GlobalContext)GlobalContext;
			Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			Length = 0;
			Alignment = 0;
		} //__init;
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __FileScope = (__GlobalContext)GlobalContext;
			DateTimeText __result = new DateTimeText(GlobalContext);
			__result.__MOVE(this, GlobalContext);
			return __result;
		} //__getDeepCopy;
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			DateTimeText __local = (DateTimeText)obj;
			// Text is filled through its own __MOVE instead of being reassigned, so this object
			// keeps the __IecString instance it got in __init.
			Text.__MOVE(__local.Text);
			Length = __local.Length;
			Alignment = __local.Alignment;
		} //__MOVE;
		public virtual bool Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		} //Reset;
	} //DateTimeText;
	/// <summary>
	/// Mode constants 0, 1 and 2 are read through the class name; the class holds no state.
	/// </summary>
	public class DateTimeFlags
	{
		public const short ModeDate = 0;
		public const short ModeTime = 1;
		public const short ModeBoth = 2;
		public DateTimeFlags()
		{
		} //constructor;
	} //DateTimeFlags;
	public class DateTimeMasks
	{
		/// <summary>
		/// Each BitN holds 2 to the power N, from Bit0 = 1 up to Bit5 = 32, so the masks never
		/// overlap; for example Bit1 | Bit3 gives 10.
		/// </summary>
		public short Bit0;
		public short Bit1;
		public short Bit2;
		public short Bit3;
		public short Bit4;
		public short Bit5;
		public DateTimeMasks(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Bit0 = 1;
			Bit1 = 2;
			Bit2 = 4;
			Bit3 = 8;
			Bit4 = 16;
			Bit5 = 32;
		} //constructor;
		/// <summary>
		/// __Init leaves the bit fields alone; their values come only from the constructor.
		/// </summary>
		public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __FileScope = (__GlobalContext)GlobalContext;
		} //__Init;
	} //DateTimeMasks;
} //Namespace;
