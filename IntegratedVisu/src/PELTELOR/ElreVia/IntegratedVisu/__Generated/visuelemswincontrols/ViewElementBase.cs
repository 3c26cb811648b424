/*
 * Defines plain data records for visualization elements: a base element with flags, timestamps,
 * bounds and two id arrays; a status record; a scrolling list element; and a set of range values.
 * Each type follows the same life cycle: the constructor calls ResetState, ResetState calls
 * __init, and __init sets every field to its start value and builds fresh nested objects.
 * __getDeepCopy makes a freshly reset instance and then fills it through __MOVE. __MOVE copies
 * scalars by value, swaps in deep copies of nested objects, and copies array contents into the
 * target's own arrays. ListScrollElement also answers name-based reads and writes for a single
 * variable.
 */
using System;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
/// <summary>
/// Element state with no behaviour of its own; callers set and read its public fields directly.
/// </summary>
public class ViewElementBase
{
	
	
	public System.Boolean isInitialized;
	public System.Boolean isVisible;
	public System.Boolean isEnabled;
	public System.Boolean hasFocus;
	public System.Boolean needsRedraw;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement zoomElement;
	public ElementStatus status;
	public System.Int64 lastTimestamp;
	public System.Int64 currentTimestamp;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle bounds;
	public System.Int16[] columnIds;
	public System.Int16[] rowIds;
	
	/// <summary>
	/// The __GlobalContext cast means any IGlobalContext of another type throws
	/// InvalidCastException before any field is set.
	/// </summary>
	public ViewElementBase(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
		// ResetState calls the virtual __init, so in a subclass the subclass's __init already runs
		// here, before the subclass constructor body.
		this.ResetState(false, false, GlobalContext);
	}
	
	/// <summary>
	/// Also serves as the reset path, because each call builds new nested objects instead of
	/// clearing the old ones.
	/// </summary>
	public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
		this.isInitialized = (bool) false;
		this.isVisible = (bool) false;
		this.isEnabled = (bool) false;
		this.hasFocus = (bool) false;
		this.needsRedraw = (bool) false;
		this.zoomElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
		this.status = new ElementStatus(GlobalContext);
		this.lastTimestamp = (System.Int64) 0;
		this.currentTimestamp = (System.Int64) 0;
		this.bounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
		// The size argument is 20, but only indices 0 to 9 are set to -1 below; the other entries
		// keep whatever __CREATE_1 gives them.
		this.columnIds = __Predefined.__ArrayCopy.__CREATE_1(new int[1] { (int) 20}, GlobalContext);
		this.columnIds[0] = (System.Int16) (-1);
		this.columnIds[1] = (System.Int16) (-1);
		this.columnIds[2] = (System.Int16) (-1);
		this.columnIds[3] = (System.Int16) (-1);
		this.columnIds[4] = (System.Int16) (-1);
		this.columnIds[5] = (System.Int16) (-1);
		this.columnIds[6] = (System.Int16) (-1);
		this.columnIds[7] = (System.Int16) (-1);
		this.columnIds[8] = (System.Int16) (-1);
		this.columnIds[9] = (System.Int16) (-1);
		this.rowIds = __Predefined.__ArrayCopy.__CREATE_1(new int[1] { (int) 20}, GlobalContext);
		this.rowIds[0] = (System.Int16) (-1);
		this.rowIds[1] = (System.Int16) (-1);
		this.rowIds[2] = (System.Int16) (-1);
		this.rowIds[3] = (System.Int16) (-1);
		this.rowIds[4] = (System.Int16) (-1);
		this.rowIds[5] = (System.Int16) (-1);
		this.rowIds[6] = (System.Int16) (-1);
		this.rowIds[7] = (System.Int16) (-1);
		this.rowIds[8] = (System.Int16) (-1);
		this.rowIds[9] = (System.Int16) (-1);
	}
	
	/// <summary>
	/// The copy is built through the constructor, so it starts fully reset; __MOVE then overwrites
	/// every field.
	/// </summary>
	public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
		ViewElementBase tmp = new ViewElementBase(GlobalContext);
		tmp.__MOVE(this, GlobalContext);
		return tmp;
	}
	
	/// <summary>
	/// A null obj throws on the first field read, and a non-ViewElementBase obj throws
	/// InvalidCastException.
	/// </summary>
	public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		ViewElementBase typedObj = (ViewElementBase) obj;
		this.isInitialized = typedObj.isInitialized;
		this.isVisible = typedObj.isVisible;
		this.isEnabled = typedObj.isEnabled;
		this.hasFocus = typedObj.hasFocus;
		this.needsRedraw = typedObj.needsRedraw;
		// Nested objects are replaced with deep copies, so later changes to the source do not
		// reach this instance.
		this.zoomElement = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement) typedObj.zoomElement.__getDeepCopy(GlobalContext);
		this.status = (ElementStatus) typedObj.status.__getDeepCopy(GlobalContext);
		this.lastTimestamp = typedObj.lastTimestamp;
		this.currentTimestamp = typedObj.currentTimestamp;
		this.bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) typedObj.bounds.__getDeepCopy(GlobalContext);
		// This copies into the existing columnIds and rowIds arrays rather than replacing them, so
		// outside references to this instance's arrays stay valid.
		__Predefined.__ArrayCopy.__MOVE(typedObj.columnIds, this.columnIds, GlobalContext);
		__Predefined.__ArrayCopy.__MOVE(typedObj.rowIds, this.rowIds, GlobalContext);
	}
	
	/// <summary>
	/// Both flags are ignored: every call reinitializes all fields and returns false.
	/// </summary>
	public virtual System.Boolean ResetState(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		this.__init(GlobalContext);
		
		System.Boolean result = (System.Boolean) false;
		return result;
	}
	
	
}

/// <summary>
/// Holds input and geometry state for one element; ViewElementBase owns one instance and
/// deep-copies it in __MOVE.
/// </summary>
public class ElementStatus
{
	
	
	public System.Int32 flags;
	public System.Boolean isPressed;
	public System.Boolean isActive;
	public System.Int16 selectedIndex;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint position;
	public System.Int16 offsetX;
	public System.Int16 offsetY;
	public System.Int16 width;
	public System.Int16 height;
	
	public ElementStatus(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
		this.ResetState(false, false, GlobalContext);
	}
	
	public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
		this.flags = (System.Int32) 0;
		this.isPressed = (bool) false;
		this.isActive = (bool) false;
		// Starts at -1 rather than 0, which keeps index 0 free to be a real selection.
		this.selectedIndex = (System.Int16) (-1);
		this.position = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
		this.offsetX = (System.Int16) 0;
		this.offsetY = (System.Int16) 0;
		this.width = (System.Int16) 0;
		this.height = (System.Int16) 0;
	}
	
	public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
		ElementStatus tmp = new ElementStatus(GlobalContext);
		tmp.__MOVE(this, GlobalContext);
		return tmp;
	}
	
	/// <summary>
	/// Copies field by field; position is deep-copied, the rest are value types.
	/// </summary>
	public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		ElementStatus typedObj = (ElementStatus) obj;
		this.flags = typedObj.flags;
		this.isPressed = typedObj.isPressed;
		this.isActive = typedObj.isActive;
		this.selectedIndex = typedObj.selectedIndex;
		this.position = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint) typedObj.position.__getDeepCopy(GlobalContext);
		this.offsetX = typedObj.offsetX;
		this.offsetY = typedObj.offsetY;
		this.width = typedObj.width;
		this.height = typedObj.height;
	}
	
	/// <summary>
	/// Like the base version, this ignores its flags and always returns false.
	/// </summary>
	public virtual System.Boolean ResetState(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		this.__init(GlobalContext);
		
		System.Boolean result = (System.Boolean) false;
		return result;
	}
	
	
}

/// <summary>
/// The IVariableOwner members expose only indexCurrentFirstRow by name; every other variable name
/// reads as a default and ignores writes.
/// </summary>
public class ListScrollElement: ViewElementBase, PELTELOR.ElreVia.ConvertedIECCode.IVariableOwner
{
	
	
	public System.Int16 indexCurrentFirstRow;
	public System.Boolean scrollUp;
	public System.Boolean scrollDown;
	public System.Boolean isScrolling;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint scrollPosition;
	public System.Int16 rowCount;
	public System.Boolean hasChanged;
	public System.Int16 visibleRows;
	public System.Int16 rowHeight;
	public System.Boolean showScrollbar;
	public System.Int16 scrollbarWidth;
	
	/// <summary>
	/// The base constructor has already run this class's __init through the virtual call, and the
	/// body below runs it a second time, so __init executes twice for each new ListScrollElement.
	/// </summary>
	public ListScrollElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext): base(GlobalContext)
	{
		__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
		// This declares a new ResetState instead of overriding, so it is this call that reaches
		// ListScrollElement.ResetState; the base constructor's call went to
		// ViewElementBase.ResetState.
		this.ResetState(false, false, GlobalContext);
	}
	
	/// <summary>
	/// The base fields are reset first, then the scroll fields, so a full reset covers both levels.
	/// </summary>
	public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		base.__init(GlobalContext);
		__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
		this.indexCurrentFirstRow = (System.Int16) 0;
		this.scrollUp = (bool) false;
		this.scrollDown = (bool) false;
		this.isScrolling = (bool) false;
		this.scrollPosition = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		this.rowCount = (System.Int16) 0;
		this.hasChanged = (bool) false;
		this.visibleRows = (System.Int16) 0;
		this.rowHeight = (System.Int16) 0;
		// This is the only field in the type that starts as true.
		this.showScrollbar = (bool) true;
		this.scrollbarWidth = (System.Int16) 0;
	}
	
	/// <summary>
	/// Overridden so that deep-copying through a ViewElementBase reference still yields a
	/// ListScrollElement.
	/// </summary>
	public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
		ListScrollElement tmp = new ListScrollElement(GlobalContext);
		tmp.__MOVE(this, GlobalContext);
		return tmp;
	}
	
	/// <summary>
	/// Repeats the base field copies instead of calling base.__MOVE, so a field added to
	/// ViewElementBase must be added here as well or copies of this type will miss it.
	/// </summary>
	public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		// Casting to ListScrollElement means a plain ViewElementBase source throws
		// InvalidCastException.
		ListScrollElement typedObj = (ListScrollElement) obj;
		this.isInitialized = typedObj.isInitialized;
		this.isVisible = typedObj.isVisible;
		this.isEnabled = typedObj.isEnabled;
		this.hasFocus = typedObj.hasFocus;
		this.needsRedraw = typedObj.needsRedraw;
		this.zoomElement = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement) typedObj.zoomElement.__getDeepCopy(GlobalContext);
		this.status = (ElementStatus) typedObj.status.__getDeepCopy(GlobalContext);
		this.lastTimestamp = typedObj.lastTimestamp;
		this.currentTimestamp = typedObj.currentTimestamp;
		this.bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) typedObj.bounds.__getDeepCopy(GlobalContext);
		__Predefined.__ArrayCopy.__MOVE(typedObj.columnIds, this.columnIds, GlobalContext);
		__Predefined.__ArrayCopy.__MOVE(typedObj.rowIds, this.rowIds, GlobalContext);
		this.indexCurrentFirstRow = typedObj.indexCurrentFirstRow;
		this.scrollUp = typedObj.scrollUp;
		this.scrollDown = typedObj.scrollDown;
		this.isScrolling = typedObj.isScrolling;
		this.scrollPosition = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) typedObj.scrollPosition.__getDeepCopy(GlobalContext);
		this.rowCount = typedObj.rowCount;
		this.hasChanged = typedObj.hasChanged;
		this.visibleRows = typedObj.visibleRows;
		this.rowHeight = typedObj.rowHeight;
		this.showScrollbar = typedObj.showScrollbar;
		this.scrollbarWidth = typedObj.scrollbarWidth;
	}
	
	/// <summary>
	/// Hides the base method instead of overriding it, so a call through a ViewElementBase
	/// reference runs the base version; both end in the same virtual __init.
	/// </summary>
	public virtual System.Boolean ResetState(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		this.__init(GlobalContext);
		
		System.Boolean result = (System.Boolean) false;
		return result;
	}
	
	/// <summary>
	/// Compares with string.Equals, which is ordinal and case-sensitive; a null name throws, and
	/// any unknown name returns 0.
	/// </summary>
	public double GetValueAsDouble(string stVariable, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		double dTmp = 0;
		if (stVariable.Equals("m_iindexcurrentfirstrow"))
		{
			dTmp = (double) this.indexCurrentFirstRow;
		}
		
		return dTmp;
	}
	
	/// <summary>
	/// Always returns false whatever name is given, because the type has no named boolean
	/// variables.
	/// </summary>
	public bool GetValueAsBoolean(string stVariable, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		bool bTmp = false;
		
		return bTmp;
	}
	
	/// <summary>
	/// Always returns null, so callers must handle null for every name.
	/// </summary>
	public string GetValueAsString(string stVariable, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		string sTmp = null;
		
		return sTmp;
	}
	
	/// <summary>
	/// Writes to names other than the one below are silently ignored.
	/// </summary>
	public void WriteValueAsDouble(string stVariable, double value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		if (stVariable.Equals("m_iindexcurrentfirstrow"))
		{
			// The cast truncates toward zero, so 3.7 becomes 3 and -2.9 becomes -2; values outside
			// the Int16 range give no meaningful result in unchecked code.
			this.indexCurrentFirstRow = (short) value;
		}
		
	}
	
	/// <summary>
	/// Does nothing for any name, matching GetValueAsBoolean.
	/// </summary>
	public void WriteValueAsBoolean(string stVariable, bool value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
	}
	
	public void WriteValueAsString(string stVariable, string value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
	}
	
}

/// <summary>
/// A flat record of seven Int16 values; __MOVE copies each one, since none of them holds a
/// reference.
/// </summary>
public class RangeSettings
{
	
	
	public System.Int16 minimum;
	public System.Int16 step;
	public System.Int16 lowerLimit;
	public System.Int16 upperLimit;
	public System.Int16 lowerWarning;
	public System.Int16 upperWarning;
	public System.Int16 defaultValue;
	
	public RangeSettings(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
		this.ResetState(false, false, GlobalContext);
	}
	
	public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
		this.minimum = (System.Int16) 0;
		// Starts at 5 while minimum starts at 0, so a fresh instance has a non-zero step.
		this.step = (System.Int16) 5;
		// These five fields start at -1, which sets them apart from any value a caller has
		// assigned on purpose.
		this.lowerLimit = (System.Int16) (-1);
		this.upperLimit = (System.Int16) (-1);
		this.lowerWarning = (System.Int16) (-1);
		this.upperWarning = (System.Int16) (-1);
		this.defaultValue = (System.Int16) (-1);
	}
	
	public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
		RangeSettings tmp = new RangeSettings(GlobalContext);
		tmp.__MOVE(this, GlobalContext);
		return tmp;
	}
	
	public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		RangeSettings typedObj = (RangeSettings) obj;
		this.minimum = typedObj.minimum;
		this.step = typedObj.step;
		this.lowerLimit = typedObj.lowerLimit;
		this.upperLimit = typedObj.upperLimit;
		this.lowerWarning = typedObj.lowerWarning;
		this.upperWarning = typedObj.upperWarning;
		this.defaultValue = typedObj.defaultValue;
	}
	
	/// <summary>
	/// Ignores both flags and always returns false; the call simply reruns __init.
	/// </summary>
	public virtual System.Boolean ResetState(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		this.__init(GlobalContext);
		
		System.Boolean result = (System.Boolean) false;
		return result;
	}
	
	
}

}
