/*
 * Defines mutable record classes for visual-element data that all follow one lifecycle: each
 * constructor calls ResetToDefaults, which reruns __init to set default field values.
 * __getDeepCopy builds a fresh default instance and lets __MOVE overwrite it from the source.
 * __MOVE decides field by field whether to copy a value, share a reference or recurse into a
 * nested __getDeepCopy, so a copy can still share some objects with its source. Constructors with
 * a context, __init and __getDeepCopy cast the IGlobalContext to __GlobalContext, which throws
 * InvalidCastException for any other implementation. StyleFlags supplies short bit constants, and
 * CellTable adds priority accessors and slot numbers derived from its Items.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
#region DUTs


#region enumerations

/// <summary>
/// Each constant is a single bit, so they can be combined with |. The highest, bit 14, keeps the
/// combined value a positive short.
/// </summary>
public class StyleFlags
{
	/// <summary>
	/// None is 0, so OR-ing it into a value changes nothing and masking with it always yields 0;
	/// test for "no flags" by comparing the whole value with None.
	/// </summary>
	public const short None = 0;
	public const short Flag1 = 1;
	public const short Flag2 = 2;
	public const short Flag4 = 4;
	public const short Flag8 = 8;
	public const short Flag16 = 16;
	public const short Flag32 = 32;
	public const short Flag64 = 64;
	public const short Flag128 = 128;
	public const short Flag256 = 256;
	public const short Flag512 = 512;
	public const short Flag1024 = 1024;
	public const short Flag2048 = 2048;
	public const short Flag4096 = 4096;
	public const short Flag8192 = 8192;
	public const short Flag16384 = 16384;
}

#endregion

#region structs
/// <summary>
/// Pairs an untyped content reference with a VisuElementData value; after construction content is
/// null and value is a fresh VisuElementData.
/// </summary>
public class BoxedValue
{
	public object content;
	public VisuElementData value;
	/// <summary>
	/// ResetToDefaults and __init are virtual and called from the constructor, so an override in a
	/// derived class would run before that class's own constructor body.
	/// </summary>
	public BoxedValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
		ResetToDefaults(false, false, GlobalContext);
	}
	
	public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
		content = null;
		value = new VisuElementData(GlobalContext);
	}
	
	/// <summary>
	/// The copy is built in two steps: the constructor first allocates a default VisuElementData,
	/// then __MOVE replaces it with a deep copy of the source's value, and the default one is
	/// dropped.
	/// </summary>
	public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
		BoxedValue __returnvalue = new BoxedValue(GlobalContext);
		__returnvalue.__MOVE(this, GlobalContext);
		return __returnvalue;
	}
	
	/// <summary>
	/// The direct cast throws InvalidCastException unless obj is a BoxedValue, and a source whose
	/// value field is null throws NullReferenceException at the deep copy.
	/// </summary>
	public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		BoxedValue obj_t = (BoxedValue)obj;
		// content is shared by reference, while value gets its own deep copy.
		this.content = obj_t.content;
		this.value = (VisuElementData)obj_t.value.__getDeepCopy(GlobalContext);
	}
	
	/// <summary>
	/// reInit and coldReInit are ignored; every reset reruns __init in full and returns false.
	/// </summary>
	public virtual bool ResetToDefaults(bool reInit, bool coldReInit, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		bool result = false;
		__init(GlobalContext);
		return result;
	}
}
/// <summary>
/// Holds a fixed ten-entry Cells array plus an Items list whose entries drive the slot numbers from
/// GetMaxSlot and GetNextSlot; Mode starts at 1 and Priority at 0.
/// </summary>
public class CellTable
{
	public ListEntry[] Cells;
	public int Mode;
	public short Priority;
	public short Limit;
	public long Timestamp;
	public ElementList Items;
	public CellTable(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
		ResetToDefaults(false, false, GlobalContext);
	}
	
	public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
		CellTable __this = this;
		int __count;
		int[] __ARRAYELEMCOUNT = new int[1];
		__ARRAYELEMCOUNT[0] = 10;
		// The count array asks for one dimension of 10 elements, matching the indices 0 to 9 that
		// the loop below fills.
		__this.Cells = __Generated.__Predefined.__ArrayCopy.__CREATE_7(__ARRAYELEMCOUNT, GlobalContext);
		// Fills all ten entries, so Cells never holds a null entry after __init.
		for (__count = 0; __count <= 9; __count++)
		{
			Cells[__count] = new ListEntry(GlobalContext);
		}
		Mode = 1;
		Priority = 0;
		// Limit starts equal to the ten allocated cells.
		Limit = 10;
		__this.Timestamp = 0L;
		__this.Items = new ElementList(GlobalContext);
	}
	
	public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
		CellTable __returnvalue = new CellTable(GlobalContext);
		__returnvalue.__MOVE(this, GlobalContext);
		return __returnvalue;
	}
	
	public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		CellTable obj_t = (CellTable)obj;
		// Copies into this instance's own Cells array, which the constructor has already allocated
		// with ten filled entries before __getDeepCopy calls this.
		__Generated.__Predefined.__ArrayCopy.__MOVE(obj_t.Cells, this.Cells, GlobalContext);
		this.Mode = obj_t.Mode;
		this.Priority = obj_t.Priority;
		this.Limit = obj_t.Limit;
		this.Timestamp = obj_t.Timestamp;
		// Items gets its own copy from ElementList.__getDeepCopy, which replaces the empty list
		// the constructor made, while Cells goes through __ArrayCopy.__MOVE into the existing
		// array.
		this.Items = (ElementList)obj_t.Items.__getDeepCopy(GlobalContext);
	}
	
	/// <summary>
	/// Unlike the other types here, this returns nothing. Each call ignores both flags and replaces
	/// Cells and Items with new objects, so references held to the old ones no longer reflect this
	/// table.
	/// </summary>
	public virtual void ResetToDefaults(bool reInit, bool coldReInit, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__init(GlobalContext);
	}
	
	/// <summary>
	/// Stores any short without a range check and always returns false, so the result cannot tell a
	/// caller whether Priority changed.
	/// </summary>
	public virtual bool SetPriority(short priority, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		bool result = false;
		Priority = priority;
		return result;
	}
	
	/// <summary>
	/// Returns the stored Priority as is; for example, it gives 5 after SetPriority(5).
	/// </summary>
	public virtual short GetPriority(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		short result = 0;
		short __tmpvalue = 0;
		__tmpvalue = Priority;
		result = __tmpvalue;
		return result;
	}
	
	public virtual int GetNextSlot(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		int result = 0;
		int __tmpvalue = 0;
		// The next slot wraps at 16 bits. For example, a largest slot of 65535 gives (65535 + 1) &
		// 65535 = 0, and an empty Items collection gives 0 + 1 = 1.
		__tmpvalue = (GetMaxSlot(GlobalContext) + 1) & 65535;
		result = __tmpvalue;
		return result;
	}
	
	/// <summary>
	/// Returns false for either value of coldReInit.
	/// </summary>
	public virtual bool CheckPending(bool coldReInit, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		bool result = false;
		return result;
	}
	
	public virtual void OnIdle(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
	}
	
	/// <summary>
	/// Scans every Items entry by index and keeps the largest Payload.Mode. GetCount is evaluated
	/// again on each pass, so the bound follows the list's current size, and negative modes never
	/// beat the starting 0. Because the mask is applied after Max, a mode above 65535 wraps: modes
	/// 3 then 70000 give 3, then 70000 &amp; 65535 = 4464.
	/// </summary>
	public virtual int GetMaxSlot(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		int result = 0;
		int i = 0;
		result = 0;
		i = 0;
		// The condition !(i > count - 1) is the same as i < count, so an empty Items collection
		// skips the loop and the result stays 0.
		for (; !(i > Items.GetCount(GlobalContext) - 1); i++)
		{
			// Each step keeps the running maximum masked to 16 bits, so the result is always in
			// 0..65535.
			result = System.Math.Max(result, Items.GetAt(i, GlobalContext).Payload.Mode) & 65535;
		}
		return result;
	}
}
/// <summary>
/// Holds exactly four VisuPoint slots, each created by __init, and combines their checksums in
/// index order.
/// </summary>
public class SlotTable
{
	public __Generated.cmpvisuhandler.VisuPoint[] Slots;
	public SlotTable(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
		ResetToDefaults(false, false, GlobalContext);
	}
	
	public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
		SlotTable __this = this;
		int[] __ARRAYELEMCOUNT = new int[1];
		__ARRAYELEMCOUNT[0] = 4;
		// One dimension of four elements; the four assignments below fill indices 0 to 3.
		__this.Slots = __Generated.__Predefined.__ArrayCopy.__CREATE_0(__ARRAYELEMCOUNT, GlobalContext);
		Slots[0] = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		Slots[1] = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		Slots[2] = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		Slots[3] = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);
	}
	
	
	public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		// Constructs a fresh table with four new slots, and then __MOVE copies the source slots
		// into it.
		__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
		SlotTable __returnvalue = new SlotTable(GlobalContext);
		__returnvalue.__MOVE(this, GlobalContext);
		return __returnvalue;
	}
	
	public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		SlotTable obj_t = (SlotTable)obj;
		// Passes this table's own array as the destination, rather than assigning the source's
		// array reference, so the two tables keep separate Slots arrays.
		__Generated.__Predefined.__ArrayCopy.__MOVE(obj_t.Slots, this.Slots, GlobalContext);
	}
	
	/// <summary>
	/// Indexes Slots[0] to Slots[3] directly, so all four entries must be non-null; __init
	/// guarantees this.
	/// </summary>
	public virtual long __checksum()
	{
		long __checksum_value;
		__checksum_value = 0;
		// Each slot checksum is rotated right by 2 within 32 bits and added, then the running
		// total is rotated right by 3. Because of that, swapping two slots changes the result, so
		// slot order is part of the checksum.
		__checksum_value += __Generated.__Predefined.__Rotate.ror(Slots[0].__checksum(), 2, 32);
		__checksum_value = __Generated.__Predefined.__Rotate.ror(__checksum_value, 3, 32);
		__checksum_value += __Generated.__Predefined.__Rotate.ror(Slots[1].__checksum(), 2, 32);
		__checksum_value = __Generated.__Predefined.__Rotate.ror(__checksum_value, 3, 32);
		__checksum_value += __Generated.__Predefined.__Rotate.ror(Slots[2].__checksum(), 2, 32);
		__checksum_value = __Generated.__Predefined.__Rotate.ror(__checksum_value, 3, 32);
		__checksum_value += __Generated.__Predefined.__Rotate.ror(Slots[3].__checksum(), 2, 32);
		__checksum_value = __Generated.__Predefined.__Rotate.ror(__checksum_value, 3, 32);
		return __checksum_value;
	}
	
	/// <summary>
	/// Both flags are ignored; each call replaces all four slots with new VisuPoint objects and
	/// returns false.
	/// </summary>
	public virtual bool ResetToDefaults(bool reInit, bool coldReInit, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		bool result = false;
		__init(GlobalContext);
		return result;
	}
}
/// <summary>
/// Exposes its two fields through the Get_/Set_ interface accessors; OutputInfos is null after
/// construction or reset, so Get_arrinfo can return null.
/// </summary>
public class OutputInfoList : VisuGenerated.IVisuStructDialogOutputInfoList
{
	public OutputInfo[] OutputInfos;
	public long WriteOutputFlags;
	public OutputInfoList(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
		ResetToDefaults(false, false, GlobalContext);
	}
	
	public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
		// A null array rather than an empty one, so code reading OutputInfos has to check for null
		// before indexing or taking Length.
		OutputInfos = null;
		WriteOutputFlags = 0L;
	}
	
	
	public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
		OutputInfoList __returnvalue = new OutputInfoList(GlobalContext);
		__returnvalue.__MOVE(this, GlobalContext);
		return __returnvalue;
	}
	
	public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		OutputInfoList obj_t = (OutputInfoList)obj;
		// Only the array reference is copied, so the copy and the source share the same OutputInfo
		// elements.
		this.OutputInfos = (OutputInfo[])obj_t.OutputInfos;
		this.WriteOutputFlags = obj_t.WriteOutputFlags;
	}
	
	public virtual bool ResetToDefaults(bool reInit, bool coldReInit, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		bool result = false;
		__init(GlobalContext);
		return result;
	}
	
	/// <summary>
	/// The array cast succeeds only if the array's runtime type is OutputInfo[] or a subtype.
	/// Otherwise it throws InvalidCastException. A null argument passes through as null.
	/// </summary>
	public void Set_arrinfo(PELTELOR.ElreVia.VisuGenerated.IVisuStructDialogOutputInfo[] arrinfo)
	{
		this.OutputInfos = (OutputInfo[])arrinfo;
	}
	
	/// <summary>
	/// Returns the stored array itself, not a copy. Through array covariance its runtime type stays
	/// OutputInfo[] (or an array of a subtype), so storing a different IVisuStructDialogOutputInfo
	/// implementation into it throws ArrayTypeMismatchException.
	/// </summary>
	public PELTELOR.ElreVia.VisuGenerated.IVisuStructDialogOutputInfo[] Get_arrinfo()
	{
		return (PELTELOR.ElreVia.VisuGenerated.IVisuStructDialogOutputInfo[])this.OutputInfos;
	}
	
	/// <summary>
	/// Replaces the whole flag word at once; to change single bits, read it with
	/// Get_dwwriteoutputflags, combine the bits and write the result back.
	/// </summary>
	public void Set_dwwriteoutputflags(long dwwriteoutputflags)
	{
		this.WriteOutputFlags = dwwriteoutputflags;
	}
	
	public long Get_dwwriteoutputflags()
	{
		return this.WriteOutputFlags;
	}
}
/// <summary>
/// Wraps one untyped PieceValue reference, which is null after construction or reset.
/// </summary>
public class OutputInfo : VisuGenerated.IVisuStructDialogOutputInfo
{
	public object PieceValue;
	public OutputInfo(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
		ResetToDefaults(false, false, GlobalContext);
	}
	
	public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
		PieceValue = null;
	}
	
	
	public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
		OutputInfo __returnvalue = new OutputInfo(GlobalContext);
		__returnvalue.__MOVE(this, GlobalContext);
		return __returnvalue;
	}
	
	public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		OutputInfo obj_t = (OutputInfo)obj;
		// The reference is copied, so a copy and its source point at the same PieceValue object.
		this.PieceValue = (object)obj_t.PieceValue;
	}
	
	public virtual bool ResetToDefaults(bool reInit, bool coldReInit, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		bool result = false;
		__init(GlobalContext);
		return result;
	}
	
	/// <summary>
	/// Returns the stored reference directly. The class has no matching setter, so PieceValue
	/// changes only through the public field, __MOVE or a reset.
	/// </summary>
	public object Get_piecvalue()
	{
		return (object)this.PieceValue;
	}
}
/// <summary>
/// Entries starts null and Flags 0, so a fresh or reset row has no points until Entries is
/// assigned.
/// </summary>
public class ValueRow
{
	public __Generated.cmpvisuhandler.VisuPoint[] Entries;
	public short Flags;
	public ValueRow(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
		ResetToDefaults(false, false, GlobalContext);
	}
	
	public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
		Entries = null;
		Flags = 0;
	}
	
	
	public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
		ValueRow __returnvalue = new ValueRow(GlobalContext);
		__returnvalue.__MOVE(this, GlobalContext);
		return __returnvalue;
	}
	
	public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		ValueRow obj_t = (ValueRow)obj;
		// Entries is shared by reference with the source, not copied element by element.
		this.Entries = (__Generated.cmpvisuhandler.VisuPoint[])obj_t.Entries;
		this.Flags = obj_t.Flags;
	}
	
	public virtual bool ResetToDefaults(bool reInit, bool coldReInit, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		bool result = false;
		__init(GlobalContext);
		return result;
	}
}
/// <summary>
/// Groups a VisuRectangle with three booleans and a long Deadline; the booleans start false,
/// Deadline starts at 0 and Handler starts as a new VisuRectangle.
/// </summary>
public class HandlerRecord
{
	public __Generated.cmpvisuhandler.VisuRectangle Handler;
	public bool IsEnabled;
	public bool IsHidden;
	public long Deadline;
	public bool IsDirty;
	public HandlerRecord(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
		ResetToDefaults(false, false, GlobalContext);
	}
	
	public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
		// A new VisuRectangle rather than null, so the Handler.__getDeepCopy call in __MOVE has an
		// object to copy from after any reset.
		Handler = new __Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
		IsEnabled = false;
		IsHidden = false;
		Deadline = 0L;
		IsDirty = false;
	}
	
	
	public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
		HandlerRecord __returnvalue = new HandlerRecord(GlobalContext);
		__returnvalue.__MOVE(this, GlobalContext);
		return __returnvalue;
	}
	
	public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		HandlerRecord obj_t = (HandlerRecord)obj;
		// The handle is deep-copied so that the copy and the source never share one handle.
		this.Handler = (__Generated.cmpvisuhandler.VisuRectangle)obj_t.Handler.__getDeepCopy(GlobalContext);
		this.IsEnabled = obj_t.IsEnabled;
		this.IsHidden = obj_t.IsHidden;
		this.Deadline = obj_t.Deadline;
		this.IsDirty = obj_t.IsDirty;
	}
	
	public virtual bool ResetToDefaults(bool reInit, bool coldReInit, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		bool result = false;
		__init(GlobalContext);
		return result;
	}
}
/// <summary>
/// Element starts null while Layout starts as a new ZoomableElement, so only Element needs a null
/// check after a reset.
/// </summary>
public class LayoutRecord
{
	public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC Element;
	public ZoomableElement Layout;
	public long Duration;
	public bool IsActive;
	public LayoutRecord(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
		ResetToDefaults(false, false, GlobalContext);
	}
	
	public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
		Element = null;
		Layout = new ZoomableElement(GlobalContext);
		Duration = 0L;
		IsActive = false;
	}
	
	public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
		LayoutRecord __returnvalue = new LayoutRecord(GlobalContext);
		__returnvalue.__MOVE(this, GlobalContext);
		return __returnvalue;
	}
	
	public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		LayoutRecord obj_t = (LayoutRecord)obj;
		// Element may be null here and the cast passes null through, whereas Layout must be
		// non-null for its deep copy on the next line.
		this.Element = (PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)obj_t.Element;
		// Layout is deep-copied, while Element stays shared with the source.
		this.Layout = (ZoomableElement)obj_t.Layout.__getDeepCopy(GlobalContext);
		this.Duration = obj_t.Duration;
		this.IsActive = obj_t.IsActive;
	}
	
	public virtual bool ResetToDefaults(bool reInit, bool coldReInit, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		bool result = false;
		__init(GlobalContext);
		return result;
	}
	
}

/// <summary>
/// Five shorts, all zero after construction or reset; nothing here limits them, so any short value,
/// including a negative Width or Height, is accepted.
/// </summary>
public class Rect
{
	public short Left;
	public short Top;
	public short Width;
	public short Height;
	public short Rotation;
	public Rect(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
		ResetToDefaults(false, false, GlobalContext);
	}
	
	public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
		Left = 0;
		Top = 0;
		Width = 0;
		Height = 0;
		Rotation = 0;
	}
	/// <summary>
	/// Skips __init. Fields still start at 0 by language default, and __getDeepCopy overwrites all
	/// five anyway.
	/// </summary>
	public Rect() {}
	
	public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
		// Uses the parameterless constructor, so a copy does not depend on GlobalContext being a
		// __GlobalContext.
		Rect __returnvalue = new Rect();
		__returnvalue.__MOVE(this, GlobalContext);
		return __returnvalue;
	}
	
	public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		Rect obj_t = (Rect)obj;
		this.Left = obj_t.Left;
		this.Top = obj_t.Top;
		this.Width = obj_t.Width;
		this.Height = obj_t.Height;
		this.Rotation = obj_t.Rotation;
	}
	
	/// <summary>
	/// Sets all five fields back to 0 through __init and always returns false.
	/// </summary>
	public virtual bool ResetToDefaults(bool reInit, bool coldReInit, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		bool result = false;
		__init(GlobalContext);
		return result;
	}
}
#endregion
#endregion
}
