/*
 * Implements a meter display element whose style, scale, margin and data fields are filled from a
 * Hashtable that maps numeric ids to loosely typed values. Construction calls Activate, which runs
 * __init to allocate Settings. CreateAnimationInstances allocates ValueSource and LinkedElement
 * for the ids that are written through them, and SetValuesGeneric then converts and assigns each
 * value present, skipping any that fails. __getDeepCopy and __MOVE copy the element field by
 * field, deep-copying nested structures. The remaining overrides derive tick insets, caption text
 * and paint flags from Settings, MeterConfig, ElementBounds and ElementKind.
 */
using System;
using System.Text;
using System.Collections;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using System.ComponentModel.Design.Serialization;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter {
/// <summary>
/// Extends MeterElement2 with a MeterSettings record, id-keyed bulk assignment, and the caption and
/// inset logic below.
/// </summary>
public class VisualMeter: visuelemmeter.MeterElement2, IVisualElementIECGenericAccess
{
	/// <summary>
	/// Holds Name, Style.Caption, Style.Color and IsActive, which CreateEmptyText,
	/// IsDefaultTextDisabled and IsPaintSuppressed read; __init replaces it with a new instance.
	/// </summary>
	public visuelemmeter.MeterSettings Settings;
	/// <summary>
	/// ErrorState and ErrorText start at 0 and "???" and change only through SetErrorState and
	/// SetErrorText.
	/// </summary>
	protected Int64 ErrorState = 0;
	protected string ErrorText = "???";
	public VisualMeter(IGlobalContext GlobalContext) : base(GlobalContext)  {
		__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
		
// Activate runs __init, so Settings exists before the constructor returns; its false result is
// ignored.
Activate(false, false, GlobalContext);
		;
	}
	/* Init */
	public override void __init(IGlobalContext GlobalContext)
	{
		// Base fields are initialised before Settings is replaced.
		base.__init(GlobalContext);
		__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
		Settings = new visuelemmeter.MeterSettings(GlobalContext);
	}
	/* Clone */
	public override object __getDeepCopy(IGlobalContext GlobalContext)
	{
		__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
		visuelemmeter.VisualMeter __tmp = new visuelemmeter.VisualMeter(GlobalContext);
		// The new instance already holds a Settings from its constructor; __MOVE then overwrites
		// that and the inherited fields from this element.
		__tmp.__MOVE(this, GlobalContext);
		return __tmp;
	}
	/* MOVE */
	public override void __MOVE(object obj, IGlobalContext GlobalContext)
	{
		// A non-VisualMeter obj makes this cast throw InvalidCastException; a null obj passes the
		// cast and fails at the first field read.
		visuelemmeter.VisualMeter __obj = (visuelemmeter.VisualMeter) obj;
		// Fields are copied in three ways: by plain assignment, which for reference types leaves
		// both elements on the same object (Data, Owner, ValueSource, LinkedElement and others);
		// by __getDeepCopy, which gives this element its own nested copy; and by __MOVE into an
		// existing member (ValueFormat, ValueFormatAlt, ValueText), which keeps this element's
		// instance and fills it from the source.
		Data = __obj.Data;
		Visualisation = __obj.Visualisation;
		Owner = __obj.Owner;
		Toggle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2) __obj.Toggle.__getDeepCopy(GlobalContext) ;
		ElementKind = __obj.ElementKind;
		NeedleColor = __obj.NeedleColor;
		NeedleShadowColor = __obj.NeedleShadowColor;
		LineWidth = __obj.LineWidth;
		ValueFormat.__MOVE(__obj.ValueFormat);
		ValueFormatAlt.__MOVE(__obj.ValueFormatAlt);
		MinLabel = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts) __obj.MinLabel.__getDeepCopy(GlobalContext) ;
		MaxLabel = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts) __obj.MaxLabel.__getDeepCopy(GlobalContext) ;
		CurrentValue = (float) __obj.CurrentValue;
		IsBelowRange = __obj.IsBelowRange;
		FrameColorA = __obj.FrameColorA;
		FrameColorB = __obj.FrameColorB;
		FaceColor = __obj.FaceColor;
		BorderColor = __obj.BorderColor;
		HighlightColor = __obj.HighlightColor;
		ShadowColor = __obj.ShadowColor;
		TickCount = __obj.TickCount;
		SubTickCount = __obj.SubTickCount;
		TickSpacing = (float) __obj.TickSpacing;
		HasCustomLabel = __obj.HasCustomLabel;
		ScaleStartX = __obj.ScaleStartX;
		ScaleStartY = __obj.ScaleStartY;
		ScaleEndX = __obj.ScaleEndX;
		ScaleEndY = __obj.ScaleEndY;
		FrameThickness = __obj.FrameThickness;
		BoxLeft = __obj.BoxLeft;
		BoxTop = __obj.BoxTop;
		BoxRight = __obj.BoxRight;
		BoxBottom = __obj.BoxBottom;
		ScaleSpacingX = (float) __obj.ScaleSpacingX;
		ScaleSpacingY = (float) __obj.ScaleSpacingY;
		ContentLeft = __obj.ContentLeft;
		ContentTop = __obj.ContentTop;
		InnerLeft = __obj.InnerLeft;
		InnerBottom = __obj.InnerBottom;
		PointerLeft = __obj.PointerLeft;
		PointerRight = __obj.PointerRight;
		IsReversed = __obj.IsReversed;
		ShowsLabels = __obj.ShowsLabels;
		TickLine = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList) __obj.TickLine.__getDeepCopy(GlobalContext) ;
		ScaleFrame = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) __obj.ScaleFrame.__getDeepCopy(GlobalContext) ;
		TextRenderer = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RealVariable) __obj.TextRenderer.__getDeepCopy(GlobalContext) ;
		ElementIndex = __obj.ElementIndex;
		// The three bounds rectangles are deep-copied, so later changes to one meter's rectangles
		// do not appear in the other's.
		CurrentBounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) __obj.CurrentBounds.__getDeepCopy(GlobalContext) ;
		PreviousBounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) __obj.PreviousBounds.__getDeepCopy(GlobalContext) ;
		SurroundingBounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) __obj.SurroundingBounds.__getDeepCopy(GlobalContext) ;
		ProgressSteps = __obj.ProgressSteps;
		ValueText.__MOVE(__obj.ValueText);
		UseSpecialColor = __obj.UseSpecialColor;
		DataConnection = __obj.DataConnection;
		ClientDataSlot = __obj.ClientDataSlot;
		LowerPointer = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2) __obj.LowerPointer.__getDeepCopy(GlobalContext) ;
		LowerPointerView = __obj.LowerPointerView;
		UpperPointer = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2) __obj.UpperPointer.__getDeepCopy(GlobalContext) ;
		UpperPointerView = __obj.UpperPointerView;
		MarkerPointer = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2) __obj.MarkerPointer.__getDeepCopy(GlobalContext) ;
		MarkerPointerView = __obj.MarkerPointerView;
		CursorPointer = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2) __obj.CursorPointer.__getDeepCopy(GlobalContext) ;
		CursorPointerView = __obj.CursorPointerView;
		TextHandler = __obj.TextHandler;
		// PointerArray is passed as the destination of __ArrayCopy.__MOVE, so this element's array
		// reference is kept, not reassigned.
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(__obj.PointerArray, PointerArray, GlobalContext);
		ValueSource = __obj.ValueSource;
		SpareSelector = __obj.SpareSelector;
		ElementBounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint) __obj.ElementBounds.__getDeepCopy(GlobalContext) ;
		AnchorPoint = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) __obj.AnchorPoint.__getDeepCopy(GlobalContext) ;
		MeterConfig = (visuelemmeter.MeterMargins) __obj.MeterConfig.__getDeepCopy(GlobalContext) ;
		ScaleRange = (visuelemmeter.MeterScale) __obj.ScaleRange.__getDeepCopy(GlobalContext) ;
		StyleSettings = (visuelemmeter.MeterElement3) __obj.StyleSettings.__getDeepCopy(GlobalContext) ;
		Margins = (visuelemmeter.MeterBounds) __obj.Margins.__getDeepCopy(GlobalContext) ;
		DataSet = (visuelemmeter.MeterStyle) __obj.DataSet.__getDeepCopy(GlobalContext) ;
		LinkedElement = __obj.LinkedElement;
		// Settings is copied last and through __getDeepCopy, not shared with the source.
		Settings =  (visuelemmeter.MeterSettings) __obj.Settings.__getDeepCopy(GlobalContext) ;
	}
	/// <summary>
	/// Each id is boxed as Int64, and Hashtable equality on boxed integers also compares type, so a
	/// caller's Int32 key with the same number is not found and that field is left unchanged. Every
	/// id present gets its own try/catch, so a value that fails to cast or convert is dropped and
	/// the later ids are still processed. Absent ids leave their fields as they were.
	/// </summary>
	public virtual void SetValuesGeneric(System.Collections.Hashtable values)
  {
		object key = null, value = null;
		try {
		key = (Int64)4062784938;
		if(values.ContainsKey(key))
		{
			try {
			value = values[key];
			// String fields need a real string: any other type makes the cast throw, and the
			// assignment is skipped.
			Settings.Name = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value);
			}
    	catch {}
    } 
		key = (Int64)3451962224;
		if(values.ContainsKey(key))
		{
			try {
			value = values[key];
			// This caption is what CreateEmptyText and IsDefaultTextDisabled compare against
			// DefaultName and EmptyText.
			Settings.Style.Caption = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value);
			}
    	catch {}
    } 
		key = (Int64)2662675643;
		if(values.ContainsKey(key))
		{
			try {
			value = values[key];
			// Numeric pattern: a string goes through TryParse and is silently ignored if parsing
			// fails, as with "abc"; any other type goes through Convert, where an unconvertible or
			// out-of-range value throws inside the block and is swallowed.
			if (value is string && Int64.TryParse((string) value, out Int64 __globalkey))
					Settings.Style.Color = __globalkey;
			else if (!(value is string))
					Settings.Style.Color = Convert.ToInt64(value);
			}
    	catch {}
    } 
		key = (Int64)381541060;
		if(values.ContainsKey(key))
		{
			try {
			value = values[key];
			// Bool fields accept only an actual bool; a string such as "true" or the integer 1 is
			// ignored without error.
			if (value is bool)
				Settings.IsActive = (bool) value;
			}
    	catch {}
    } 
	key = (Int64)2216112;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			// ValueSource must already exist, and CreateAnimationInstances allocates it for this
			// same id; Convert.ToSingle also accepts numeric strings, parsed with the current
			// culture.
			ValueSource.Reading = Convert.ToSingle(value);
		}
   		catch {}
	} 
	key = (Int64)3549563837;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			// For Int16 fields, 123 and "123" are both stored; 40000 overflows in Convert.ToInt16
			// and "40000" fails TryParse, so both leave SpareSelector as it was.
			if (value is string && Int16.TryParse((string) value, out Int16 __globalkey))
				SpareSelector = __globalkey;
			else if (!(value is string))
				SpareSelector = Convert.ToInt16(value);
		}
   		catch {}
	} 
	key = (Int64)1649127785;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			if (value is string && Int16.TryParse((string) value, out Int16 __globalkey))
				ElementBounds.X = __globalkey;
			else if (!(value is string))
				ElementBounds.X = Convert.ToInt16(value);
		}
   		catch {}
	} 
	key = (Int64)357335551;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			if (value is string && Int16.TryParse((string) value, out Int16 __globalkey))
				ElementBounds.Y = __globalkey;
			else if (!(value is string))
				ElementBounds.Y = Convert.ToInt16(value);
		}
   		catch {}
	} 
	key = (Int64)2422045748;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			if (value is string && Int16.TryParse((string) value, out Int16 __globalkey))
				ElementBounds.Extra1 = __globalkey;
			else if (!(value is string))
				ElementBounds.Extra1 = Convert.ToInt16(value);
		}
   		catch {}
	} 
	key = (Int64)2134141914;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			if (value is string && Int16.TryParse((string) value, out Int16 __globalkey))
				ElementBounds.Extra2 = __globalkey;
			else if (!(value is string))
				ElementBounds.Extra2 = Convert.ToInt16(value);
		}
   		catch {}
	} 
	key = (Int64)3719097617;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			if (value is string && Int16.TryParse((string) value, out Int16 __globalkey))
				ElementBounds.Extra3 = __globalkey;
			else if (!(value is string))
				ElementBounds.Extra3 = Convert.ToInt16(value);
		}
   		catch {}
	} 
	key = (Int64)550940142;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			if (value is string && Int16.TryParse((string) value, out Int16 __globalkey))
				AnchorPoint.X = __globalkey;
			else if (!(value is string))
				AnchorPoint.X = Convert.ToInt16(value);
		}
   		catch {}
	} 
	key = (Int64)1473355128;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			if (value is string && Int16.TryParse((string) value, out Int16 __globalkey))
				AnchorPoint.Y = __globalkey;
			else if (!(value is string))
				AnchorPoint.Y = Convert.ToInt16(value);
		}
   		catch {}
	} 
	key = (Int64)3087024125;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			if (value is string && Int16.TryParse((string) value, out Int16 __globalkey))
				MeterConfig.Alignment = __globalkey;
			else if (!(value is string))
				MeterConfig.Alignment = Convert.ToInt16(value);
		}
   		catch {}
	} 
	key = (Int64)2640826223;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			// A LeftMargin of 1, against any other value, picks the branches in GetTickInsetX and
			// GetTickInsetY and the -Vertical or -Horizontal suffix in CreateEmptyText.
			if (value is string && Int16.TryParse((string) value, out Int16 __globalkey))
				MeterConfig.LeftMargin = __globalkey;
			else if (!(value is string))
				MeterConfig.LeftMargin = Convert.ToInt16(value);
		}
   		catch {}
	} 
	key = (Int64)3675497837;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			if (value is string && Int16.TryParse((string) value, out Int16 __globalkey))
				MeterConfig.TopMargin = __globalkey;
			else if (!(value is string))
				MeterConfig.TopMargin = Convert.ToInt16(value);
		}
   		catch {}
	} 
	key = (Int64)3841252171;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			if (value is string && Int16.TryParse((string) value, out Int16 __globalkey))
				MeterConfig.RightMargin = __globalkey;
			else if (!(value is string))
				MeterConfig.RightMargin = Convert.ToInt16(value);
		}
   		catch {}
	} 
	key = (Int64)2429759797;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			if (value is bool)
				MeterConfig.IsVisible = (bool) value;
		}
   		catch {}
	} 
	key = (Int64)1404881523;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			// For float fields, an int 5 or the string "5" both become 5f; a non-numeric string
			// throws FormatException inside the block and the value is skipped.
			ScaleRange.Value = Convert.ToSingle(value);
		}
   		catch {}
	} 
	key = (Int64)3837067714;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			ScaleRange.ScaleMax = Convert.ToSingle(value);
		}
   		catch {}
	} 
	key = (Int64)2867424708;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			ScaleRange.MajorTick = Convert.ToSingle(value);
		}
   		catch {}
	} 
	key = (Int64)440407611;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			ScaleRange.MinorTick = Convert.ToSingle(value);
		}
   		catch {}
	} 
	key = (Int64)2114303691;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			if (value is string && Int16.TryParse((string) value, out Int16 __globalkey))
				ScaleRange.Precision = __globalkey;
			else if (!(value is string))
				ScaleRange.Precision = Convert.ToInt16(value);
		}
   		catch {}
	} 
	key = (Int64)1527935698;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			// MaxValue takes Int64, so a string beyond the Int64 range fails TryParse and is
			// ignored.
			if (value is string && Int64.TryParse((string) value, out Int64 __globalkey))
				ScaleRange.MaxValue = __globalkey;
			else if (!(value is string))
				ScaleRange.MaxValue = Convert.ToInt64(value);
		}
   		catch {}
	} 
	key = (Int64)3242473866;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			if (value is bool)
				ScaleRange.IsLocked = (bool) value;
		}
   		catch {}
	} 
	key = (Int64)2835560641;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			if (value is bool)
				ScaleRange.IsReadOnly = (bool) value;
		}
   		catch {}
	} 
	key = (Int64)2431819421;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			if (value is string && Int16.TryParse((string) value, out Int16 __globalkey))
				StyleSettings.Mode = __globalkey;
			else if (!(value is string))
				StyleSettings.Mode = Convert.ToInt16(value);
		}
   		catch {}
	} 
	key = (Int64)518627256;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			// Chars and Text of the same Label come from separate ids, so either can be supplied
			// alone.
			StyleSettings.Label.Chars = __Generated.__Predefined.__IecString.__toCharArray((string)value);
		}
   		catch {}
	} 
	key = (Int64)2750573338;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			StyleSettings.Label.Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value);
			}
    	catch {}
    } 
	key = (Int64)2798229494;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			StyleSettings.Element.FaceName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value);
			}
    	catch {}
    } 
	key = (Int64)942122628;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			if (value is string && Int16.TryParse((string) value, out Int16 __globalkey))
				StyleSettings.Element.Height = __globalkey;
			else if (!(value is string))
				StyleSettings.Element.Height = Convert.ToInt16(value);
		}
   		catch {}
	} 
	key = (Int64)3057670479;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			if (value is string && Int64.TryParse((string) value, out Int64 __globalkey))
				StyleSettings.Element.Style = __globalkey;
			else if (!(value is string))
				StyleSettings.Element.Style = Convert.ToInt64(value);
		}
   		catch {}
	} 
	key = (Int64)4249794590;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			if (value is string && Int64.TryParse((string) value, out Int64 __globalkey))
				StyleSettings.Element.Weight = __globalkey;
			else if (!(value is string))
				StyleSettings.Element.Weight = Convert.ToInt64(value);
		}
   		catch {}
	} 
	key = (Int64)3675475996;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			if (value is string && Int64.TryParse((string) value, out Int64 __globalkey))
				StyleSettings.Element.Color = __globalkey;
			else if (!(value is string))
				StyleSettings.Element.Color = Convert.ToInt64(value);
		}
   		catch {}
	} 
	key = (Int64)1500670465;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			StyleSettings.Caption.Chars = __Generated.__Predefined.__IecString.__toCharArray((string)value);
		}
   		catch {}
	} 
	key = (Int64)637329562;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			// StyleSettings.Caption is a different field from Settings.Style.Caption; only the
			// latter is tested by CreateEmptyText.
			StyleSettings.Caption.Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value);
			}
    	catch {}
    } 
	key = (Int64)993465544;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			if (value is string && Int16.TryParse((string) value, out Int16 __globalkey))
				StyleSettings.Width = __globalkey;
			else if (!(value is string))
				StyleSettings.Width = Convert.ToInt16(value);
		}
   		catch {}
	} 
	key = (Int64)743178379;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			if (value is string && Int16.TryParse((string) value, out Int16 __globalkey))
				StyleSettings.Height = __globalkey;
			else if (!(value is string))
				StyleSettings.Height = Convert.ToInt16(value);
		}
   		catch {}
	} 
	key = (Int64)1424605876;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			if (value is string && Int16.TryParse((string) value, out Int16 __globalkey))
				Margins.Left = __globalkey;
			else if (!(value is string))
				Margins.Left = Convert.ToInt16(value);
		}
   		catch {}
	} 
	key = (Int64)602862114;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			if (value is string && Int16.TryParse((string) value, out Int16 __globalkey))
				Margins.Top = __globalkey;
			else if (!(value is string))
				Margins.Top = Convert.ToInt16(value);
		}
   		catch {}
	} 
	key = (Int64)1014894607;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			if (value is string && Int16.TryParse((string) value, out Int16 __globalkey))
				Margins.Right = __globalkey;
			else if (!(value is string))
				Margins.Right = Convert.ToInt16(value);
		}
   		catch {}
	} 
	key = (Int64)1266229401;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			if (value is string && Int16.TryParse((string) value, out Int16 __globalkey))
				Margins.Bottom = __globalkey;
			else if (!(value is string))
				Margins.Bottom = Convert.ToInt16(value);
		}
   		catch {}
	} 
	key = (Int64)4034249374;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			if (value is string && Int64.TryParse((string) value, out Int64 __globalkey))
				DataSet.BorderColor = __globalkey;
			else if (!(value is string))
				DataSet.BorderColor = Convert.ToInt64(value);
		}
   		catch {}
	} 
	key = (Int64)2170283381;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			if (value is bool)
				DataSet.ShowBorder = (bool) value;
		}
   		catch {}
	} 
	key = (Int64)2193440500;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			if (value is string && Int64.TryParse((string) value, out Int64 __globalkey))
				DataSet.FillColor = __globalkey;
			else if (!(value is string))
				DataSet.FillColor = Convert.ToInt64(value);
		}
   		catch {}
	} 
	key = (Int64)2517998836;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			if (value is bool)
				DataSet.Blink = (bool) value;
		}
   		catch {}
	} 
	key = (Int64)1765149973;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			if (value is bool)
				DataSet.Visible = (bool) value;
		}
   		catch {}
	} 
	key = (Int64)1796243933;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			if (value is string && Int16.TryParse((string) value, out Int16 __globalkey))
				DataSet.Thickness = __globalkey;
			else if (!(value is string))
				DataSet.Thickness = Convert.ToInt16(value);
		}
   		catch {}
	} 
	key = (Int64)2264771898;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			// Only an array castable to MeterSegment[] is accepted, and the array itself is
			// stored, so later changes the caller makes to it show up in the scale.
			DataSet.Scale.Segments = (MeterSegment[])value;
   		} catch {}
    } 
	key = (Int64)27094815;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			if (value is string && Int16.TryParse((string) value, out Int16 __globalkey))
				DataSet.Scale.Index = __globalkey;
			else if (!(value is string))
				DataSet.Scale.Index = Convert.ToInt16(value);
		}
   		catch {}
	} 
	key = (Int64)2880254039;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			// LinkedElement must exist first; CreateAnimationInstances creates it whenever any of
			// the LinkedElement ids is present.
			if (value is bool)
				LinkedElement.Source.IsEnabled = (bool) value;
		}
   		catch {}
	} 
	key = (Int64)2496894244;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			if (value is bool)
				LinkedElement.Source.IsFocused = (bool) value;
		}
   		catch {}
	} 
	key = (Int64)2032199554;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			if (value is bool)
				LinkedElement.Source.IsVisible = (bool) value;
		}
   		catch {}
	} 
	key = (Int64)684573748;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			if (value is bool)
				LinkedElement.Source.IsLocked = (bool) value;
		}
   		catch {}
	} 
	key = (Int64)1992176533;
	if(values.ContainsKey(key))
	{
    	try {
			value = values[key];
			// ChangeMask is parsed as Int32, unlike the Int16 and Int64 fields above.
			if (value is string && Int32.TryParse((string) value, out Int32 __globalkey))
				LinkedElement.ChangeMask = __globalkey;
			else if (!(value is string))
				LinkedElement.ChangeMask = Convert.ToInt32(value);
		}
   		catch {}
	} 
	}
 	catch(Exception e) 
  { 
	// Reached only by errors outside the per-id blocks: if values is null, ContainsKey throws
	// after key is set, so the message names the first id with value still null.
	string error = "Invalid assignment: id = " + key + ", value = " + value;
	System.Console.WriteLine(error);
	System.Console.WriteLine(e.StackTrace); 
  }
 }
	/// <summary>
	/// Allocates new objects behind the members that SetValuesGeneric writes through: ValueSource
	/// for the reading id and LinkedElement for each of its five ids. It has to run before
	/// SetValuesGeneric, because running it afterwards would replace objects that already hold
	/// written values. Several LinkedElement ids each allocate again, and the last allocation is
	/// the one kept.
	/// </summary>
	public virtual void CreateAnimationInstances(System.Collections.Hashtable values, IGlobalContext GlobalContext)
  {
		object key = null;
		try {
		key = (Int64)2216112;
		if(values.ContainsKey(key))
		{
			ValueSource = new visuelemmeter.MeterReading(GlobalContext);
    } 
		key = (Int64)2880254039;
		if(values.ContainsKey(key))
		{
			LinkedElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
    } 
		key = (Int64)2496894244;
		if(values.ContainsKey(key))
		{
			LinkedElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
    } 
		key = (Int64)2032199554;
		if(values.ContainsKey(key))
		{
			LinkedElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
    } 
		key = (Int64)684573748;
		if(values.ContainsKey(key))
		{
			LinkedElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
    } 
		key = (Int64)1992176533;
		if(values.ContainsKey(key))
		{
			LinkedElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
    } 
		}
 	catch(Exception e) 
  { 
		System.Console.WriteLine(e.StackTrace); 
  }
 }
	/* Create instances of FBs containing multiple-use IL_VARs */
	public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, IGlobalContext GlobalContext)
  {
		// No ids need instances here, and the body is empty.
		object key = null;
		try {
		}
 	catch(Exception e) 
  { 
		System.Console.WriteLine(e.StackTrace); 
  }
 }
  public void SetErrorState(Int64 dwError)
  {
    // Only stores the code.
    ErrorState = dwError;
  }
  public void SetErrorText(string stError)
  {
    ErrorText = stError;
  }
	public override bool Activate(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
	{
		// Running __init again replaces Settings with a new instance, so calling Activate on a
		// populated meter discards the Settings values set earlier; always returns false.
		__init(GlobalContext);
		{
			bool RETVAL = false;
			return RETVAL;
		}
	}
	/// <summary>
	/// Returns 0 when ElementKind is 8 or 10. Otherwise, with MeterConfig.LeftMargin equal to 1 the
	/// inset is fixed at 10, and for any other LeftMargin it is ElementBounds.Extra2 divided by 10
	/// with truncation, e.g. 57 gives 5 and -15 gives -1.
	/// </summary>
	public override Int16 GetTickInsetY(IGlobalContext GlobalContext)
	{
		{
			Int16 RETVAL = 0;
			Int16 tickInsetY = 0;
			// & evaluates both comparisons, which for these side-effect-free tests gives the same
			// result as &&.
			if ((((ElementKind != 8) & (ElementKind != 10)))) {
				if ((MeterConfig.LeftMargin == 1)) {
					tickInsetY = 10;
				}
				else {
					tickInsetY = (Int16) (ElementBounds.Extra2 / 10);
				}
			}
			RETVAL = tickInsetY;
			return RETVAL;
		}
	}
	public override void Deactivate(IGlobalContext GlobalContext)
	{
	}
	/// <summary>
	/// Chooses the caption text in three ways: by style lookup when the caption equals DefaultName,
	/// as EmptyText when it equals EmptyText, and as the caption itself otherwise.
	/// </summary>
	public override PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString CreateEmptyText(IGlobalContext GlobalContext)
	{
		__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
		{
			 PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString RETVAL = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString prop_link_1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString link = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TmpStr_1 = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString falseText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString styleName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			if (Settings.Style.Caption.Equals((__globalcontext.Visuelemmeter.MeterDefaults.DefaultName )))
			{
				falseText.__MOVE(__GlobalContext.FalseText);
				// Reads the style entry ElementBarNoBackgroundImageOnDefault, with FalseText
				// passed as the second argument.
				TmpStr_1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(__globalcontext.Visuelembase.Commands.Style.GetString(__globalcontext.Visuelembase.StyleKeys.ElementBarNoBackgroundImageOnDefault.GetString(), falseText.GetString(), (LongWrapper) null, GlobalContext));
				// Only an exact "TRUE" takes this exit, which returns RETVAL as constructed,
				// without copying prop_link_1 into it.
				if (TmpStr_1.Equals("TRUE"))
				{
					prop_link_1.__MOVE(__globalcontext.Visuelemmeter.MeterDefaults.EmptyText);
					return RETVAL;
				}
				styleName.__MOVE(__globalcontext.Visuelembase.GetStyleIdentifier(Settings.Name, GlobalContext));
				// If GetStyleIdentifier returns "Dial", this gives "__VisualizationStyle.Dial",
				// then "-Vertical" is appended when LeftMargin is 1 and "-Horizontal" otherwise.
				prop_link_1.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT("__VisualizationStyle.", styleName));
				if ((MeterConfig.LeftMargin == 1))
				{
					prop_link_1.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(prop_link_1, "-Vertical"));
				}
				else {
					prop_link_1.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(prop_link_1, "-Horizontal"));
				}
			}
			else {
				// A caption equal to EmptyText is answered with the shared EmptyText value; any
				// other caption is returned as given.
				if (Settings.Style.Caption.Equals((__globalcontext.Visuelemmeter.MeterDefaults.EmptyText)))
				{
					prop_link_1.__MOVE(__globalcontext.Visuelemmeter.MeterDefaults.EmptyText);
				}
				else {
					prop_link_1.__MOVE(Settings.Style.Caption);
				}
			}
			RETVAL.__MOVE(prop_link_1);
			return RETVAL;
		}
	}
	/// <summary>
	/// True exactly when Settings.Style.Caption equals DefaultName, the same test that sends
	/// CreateEmptyText into its style lookup.
	/// </summary>
	public override bool IsDefaultTextDisabled(IGlobalContext GlobalContext)
	{
		__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
		{
			bool RETVAL = false;
			bool disabledResult = false;
			bool isDefault = false;
			if (Settings.Style.Caption.Equals((__globalcontext.Visuelemmeter.MeterDefaults.DefaultName)))
			{
				isDefault = true;
			}
			else {
				isDefault = false;
			}
			disabledResult = isDefault;
			RETVAL = disabledResult;
			return RETVAL;
		}
	}
	public override bool IsPaintSuppressed(IGlobalContext GlobalContext)
	{
		{
			bool RETVAL = false;
			bool suppressedResult = false;
			// Mirrors Settings.IsActive, which SetValuesGeneric sets only from a bool value.
			suppressedResult = Settings.IsActive;
			RETVAL = suppressedResult;
			return RETVAL;
		}
	}
	public override bool ReleaseClientData(bool inCopyCode, IGlobalContext GlobalContext)
	{
		{
			// Always returns false.
			bool RETVAL = false;
			return RETVAL;
		}
	}
	/// <summary>
	/// With LeftMargin equal to 1 the X inset is ElementBounds.Extra1 / 10 (30 gives 3), otherwise
	/// it is 10, and ElementKind 8 or 10 yields 0, so the roles are swapped relative to
	/// GetTickInsetY.
	/// </summary>
	public override Int16 GetTickInsetX(IGlobalContext GlobalContext)
	{
		{
			Int16 RETVAL = 0;
			Int16 tickInsetX = 0;
			if ((((ElementKind != 8) & (ElementKind != 10)))) {
				if ((MeterConfig.LeftMargin == 1)) {
					tickInsetX = (Int16) (ElementBounds.Extra1 / 10);
				}
				else {
					tickInsetX = 10;
				}
			}
			RETVAL = tickInsetX;
			return RETVAL;
		}
	}
}
}
