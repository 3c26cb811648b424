using System;

#pragma warning disable
#pragma warning disable 109
#pragma warning disable 162
#pragma warning disable 219
#pragma warning disable 612
#pragma warning disable 693
#pragma warning disable 1591

using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
/// <summary>
/// Holds one plot driver and one draw state. The setters below pass the measurer, widths, element
/// handles and namespace into them, and each BeginDrawing call returns the draw state with a new
/// draw context.
/// </summary>
public class PlotController
{
	public PlotDisplayDriver DisplayDriver;
	public PlotDrawState DrawState;
	public IDisplayDriver ActiveDriver;
	public IVisuPaintContext ActiveDrawing;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint Element;
	
	public PlotController(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		
		__GlobalContext __context = (__GlobalContext)GlobalContext;
		// Construction goes through Activate, which calls __init, so a new controller already
		// holds a fresh driver, draw state and element.
		this.Activate(false, false, GlobalContext);
	}
	
	public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		
		__GlobalContext __context = (__GlobalContext)GlobalContext;
		this.DisplayDriver = new PlotDisplayDriver(GlobalContext);
		this.DrawState = new PlotDrawState(GlobalContext);
		// ActiveDriver and ActiveDrawing start out as the driver and draw state created just
		// above. BeginDrawing works through these two fields, not through DisplayDriver and
		// DrawState.
		this.ActiveDriver = this.DisplayDriver;
		this.ActiveDrawing = this.DrawState;
		this.Element = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
	}
	
	public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		
		__GlobalContext __context = (__GlobalContext)GlobalContext;
		PlotController __copy = new PlotController(GlobalContext);
		__copy.__MOVE(this, GlobalContext);
		return __copy;
	}
	
	public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		PlotController __src = (PlotController)obj;
		// DisplayDriver, DrawState and Element get their own deep copies. ActiveDriver and
		// ActiveDrawing below are copied as references from the source.
		this.DisplayDriver = (PlotDisplayDriver)__src.DisplayDriver.__getDeepCopy(GlobalContext);
		this.DrawState = (PlotDrawState)__src.DrawState.__getDeepCopy(GlobalContext);
		this.ActiveDriver = __src.ActiveDriver;
		this.ActiveDrawing = __src.ActiveDrawing;
		this.Element = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)__src.Element.__getDeepCopy(GlobalContext);
	}
	public virtual bool Activate(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		// Activate always re-runs __init and always returns false, whatever initRetains and
		// inCopyCode are.
		this.__init(GlobalContext);
		bool result = (bool)false;
		return result;
	}
	
	public virtual void Release(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
	}
	
	/// <summary>
	/// The measurer and widths array are stored as given, with no copy. A later change to the array
	/// shows through GetIndexes.
	/// </summary>
	public virtual void SetMeasurer(IStringApproxMeasurer2 measurer, System.Int16[] widths, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		this.DrawState.Measurer = measurer;
		this.DrawState.Widths = widths;
	}
	
	public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuPaintContext BeginDrawingFromElement(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots element, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		
		__GlobalContext __context = (__GlobalContext)GlobalContext;
		// The element is deep-copied before its slots are read, so the caller's element is never
		// changed here and reads use a snapshot taken at entry.
		element = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)element.__getDeepCopy(GlobalContext);
		IVisuPaintContext result = (IVisuPaintContext)null;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rectangle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
		rectangle.TopLeft.X = element.Items[(int)__context.Visuelembase.Constants2.CornerTopLeft].X;
		rectangle.TopLeft.Y = element.Items[(int)__context.Visuelembase.Constants2.CornerTopLeft].Y;
		rectangle.BottomRight.X = element.Items[(int)__context.Visuelembase.Constants2.CornerBottomRight].X;
		rectangle.BottomRight.Y = element.Items[(int)__context.Visuelembase.Constants2.CornerBottomRight].Y;
		// The rectangle's top-left coordinates go into the first two BeginDrawing arguments, and
		// the last two come from tut and tuu applied to the whole rectangle.
		result = this.BeginDrawing(rectangle.TopLeft.X, rectangle.TopLeft.Y, __context.Visufplot.tut(rectangle, GlobalContext), __context.Visufplot.tuu(rectangle, GlobalContext), GlobalContext);
		return result;
	}
	
	public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuPaintContext BeginDrawingFromHandler(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rectangle, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		
		__GlobalContext __context = (__GlobalContext)GlobalContext;
		// The rectangle is deep-copied on entry, so the caller's rectangle is untouched by
		// anything that follows.
		rectangle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)rectangle.__getDeepCopy(GlobalContext);
		IVisuPaintContext result = (IVisuPaintContext)null;
		result = this.BeginDrawing(rectangle.TopLeft.X, rectangle.TopLeft.Y, __context.Visufplot.tut(rectangle, GlobalContext), __context.Visufplot.tuu(rectangle, GlobalContext), GlobalContext);
		return result;
	}
	
	/// <summary>
	/// The same three objects go to both the driver and the draw state, so the two always share
	/// these handles after this call.
	/// </summary>
	public virtual void SetElements(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement element, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget renderTarget, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		this.DisplayDriver.Renderer = element;
		this.DisplayDriver.Resources = clientData;
		this.DisplayDriver.ClipStack = renderTarget;
		this.DrawState.InputHandler = element;
		this.DrawState.RenderSettings = clientData;
		this.DrawState.Layout = renderTarget;
	}
	
	/// <summary>
	/// The string is stored as given, with no copy, so GetNamespace returns this same instance.
	/// </summary>
	public virtual void SetNamespace(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString namespaceId, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		this.DrawState.Namespace = namespaceId;
	}
	
	public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuPaintContext BeginDrawing(System.Int32 targetWidth, System.Int32 targetHeight, System.Int32 dataXMax, System.Int32 dataYMax, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		IVisuPaintContext result = (IVisuPaintContext)null;
		// The context returned by the active driver is stored in DrawState before ActiveDrawing is
		// handed back. Callers then reach it through GetDrawContext on the returned object. A
		// later call replaces the stored context.
		this.DrawState.DrawContext = this.ActiveDriver.BeginDrawing( targetWidth, targetHeight, dataXMax, dataYMax, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
		// The same ActiveDrawing instance is returned on every call, not a new object per drawing.
		result = this.ActiveDrawing;
		return result;
	}
} // PlotController

/// <summary>
/// Paint context handed out by PlotController. Every getter returns a stored field as is, and every
/// field is null until the controller's setters or BeginDrawing assign it.
/// </summary>
public class PlotDrawState : IVisuPaintContext
{
	public IStringApproxMeasurer2 Measurer;
	public System.Int16[] Widths;
	public IDrawContext DrawContext;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement InputHandler;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 RenderSettings;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget Layout;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Namespace;
	
	public PlotDrawState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		
		__GlobalContext __context = (__GlobalContext)GlobalContext;
		this.Activate(false, false, GlobalContext);
	}
	
	public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		
		__GlobalContext __context = (__GlobalContext)GlobalContext;
		this.Measurer = (IStringApproxMeasurer2)null;
		this.Widths = (System.Int16[])null;
		this.DrawContext = (IDrawContext)null;
		this.InputHandler = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement)null;
		this.RenderSettings = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)null;
		this.Layout = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget)null;
		this.Namespace = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString)null;
	}
	
	public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		
		__GlobalContext __context = (__GlobalContext)GlobalContext;
		PlotDrawState __copy = new PlotDrawState(GlobalContext);
		__copy.__MOVE(this, GlobalContext);
		return __copy;
	}
	
	/// <summary>
	/// Only references are copied here, so a copy shares its measurer, widths, draw context,
	/// handles and namespace with the source.
	/// </summary>
	public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		PlotDrawState __src = (PlotDrawState)obj;
		this.Measurer = __src.Measurer;
		this.Widths = __src.Widths;
		this.DrawContext = __src.DrawContext;
		this.InputHandler = __src.InputHandler;
		this.RenderSettings = __src.RenderSettings;
		this.Layout = __src.Layout;
		this.Namespace = __src.Namespace;
	}
	public virtual bool Activate(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		this.__init(GlobalContext);
		bool result = (bool)false;
		return result;
	}
	
	public virtual void Release(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
	}
	
	/// <summary>
	/// Returns the ClientData2 stored as RenderSettings, or null before SetElements has run.
	/// </summary>
	public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 GetSurface(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 result = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)null;
		result = this.RenderSettings;
		return result;
	}
	
	/// <summary>
	/// Returns the RenderTarget stored as Layout, or null before SetElements has run.
	/// </summary>
	public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget GetBrush(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget result = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget)null;
		result = this.Layout;
		return result;
	}
	
	/// <summary>
	/// Returns the Widths array passed to SetMeasurer, or null before that call.
	/// </summary>
	public virtual System.Int16[] GetIndexes(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		System.Int16[] result = (System.Int16[])null;
		result = this.Widths;
		return result;
	}
	
	public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetNamespace(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString result = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString)null;
		result = this.Namespace;
		return result;
	}
	
	public virtual IStringApproxMeasurer2 GetTextMeasurer(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		PELTELOR.ElreVia.VisuGenerated.IStringApproxMeasurer2 result = (PELTELOR.ElreVia.VisuGenerated.IStringApproxMeasurer2)null;
		result = this.Measurer;
		return result;
	}
	
	/// <summary>
	/// Null until BeginDrawing has run at least once.
	/// </summary>
	public virtual IDrawContext GetDrawContext(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext result = (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext)null;
		result = this.DrawContext;
		return result;
	}
	
	/// <summary>
	/// Returns the element stored as InputHandler by SetElements.
	/// </summary>
	public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement GetPen(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement result = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement)null;
		result = this.InputHandler;
		return result;
	}
} // PlotDrawState


/// <summary>
/// Plot viewport values. All fields start at zero when built with a global context.
/// </summary>
public class PlotViewport
{
	
	public double MinX;
	
	public double MinY;
	
	public double MaxX;
	
	public double MaxY;
	
	public double ScaleX;
	
	public double ScaleY;
	
	public double OffsetX;
	
	public double OffsetY;
	
	public double CursorX;
	
	public double CursorY;
	
	public System.Int16 SampleCount;
	
	public System.Int16 SelectedIndex;
	
	public System.Int16 GridStep;
	
	public System.Int16 LineWidth;
	
	public System.Int16 ViewFlags;
	
	public System.Int16 ViewMode;
	
	public System.Int16 Priority;
	
	public PlotViewport(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		
		__GlobalContext __context = (__GlobalContext)GlobalContext;
		this.Activate(false, false, GlobalContext);
	}
	
	/// <summary>
	/// This constructor skips __init and leaves every field at the language default of zero.
	/// __getDeepCopy uses it because __MOVE then overwrites every field.
	/// </summary>
	public PlotViewport()
	{
		
	}
	
	public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		
		__GlobalContext __context = (__GlobalContext)GlobalContext;
		this.MinX = (double)0.0;
		this.MinY = (double)0.0;
		this.MaxX = (double)0.0;
		this.MaxY = (double)0.0;
		this.ScaleX = (double)0.0;
		this.ScaleY = (double)0.0;
		this.OffsetX = (double)0.0;
		this.OffsetY = (double)0.0;
		this.CursorX = (double)0.0;
		this.CursorY = (double)0.0;
		this.SampleCount = (System.Int16)0;
		this.SelectedIndex = (System.Int16)0;
		this.GridStep = (System.Int16)0;
		this.LineWidth = (System.Int16)0;
		this.ViewFlags = (System.Int16)0;
		this.ViewMode = (System.Int16)0;
		this.Priority = (System.Int16)0;
	}
	
	public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		
		__GlobalContext __context = (__GlobalContext)GlobalContext;
		PlotViewport __copy = new PlotViewport();
		__copy.__MOVE(this, GlobalContext);
		return __copy;
	}
	
	/// <summary>
	/// All fields are value types, so this copy is complete and shares no state with the source.
	/// </summary>
	public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		PlotViewport __src = (PlotViewport)obj;
		this.MinX = __src.MinX;
		this.MinY = __src.MinY;
		this.MaxX = __src.MaxX;
		this.MaxY = __src.MaxY;
		this.ScaleX = __src.ScaleX;
		this.ScaleY = __src.ScaleY;
		this.OffsetX = __src.OffsetX;
		this.OffsetY = __src.OffsetY;
		this.CursorX = __src.CursorX;
		this.CursorY = __src.CursorY;
		this.SampleCount = __src.SampleCount;
		this.SelectedIndex = __src.SelectedIndex;
		this.GridStep = __src.GridStep;
		this.LineWidth = __src.LineWidth;
		this.ViewFlags = __src.ViewFlags;
		this.ViewMode = __src.ViewMode;
		this.Priority = __src.Priority;
	}
	public virtual bool Activate(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		this.__init(GlobalContext);
		bool result = (bool)false;
		return result;
	}
} // PlotViewport




/// <summary>
/// One plot label: a title string plus two short values.
/// </summary>
public class PlotLabel
{
	
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Title;
	
	public System.Int16 Index;
	
	public System.Int16 Level;
	
	public PlotLabel(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		
		__GlobalContext __context = (__GlobalContext)GlobalContext;
		this.Activate(false, false, GlobalContext);
	}
	
	public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		
		__GlobalContext __context = (__GlobalContext)GlobalContext;
		// The title is created with 40 as its constructor argument.
		this.Title = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(40);
		this.Index = (System.Int16)0;
		this.Level = (System.Int16)0;
	}
	
	public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		
		__GlobalContext __context = (__GlobalContext)GlobalContext;
		PlotLabel __copy = new PlotLabel(GlobalContext);
		__copy.__MOVE(this, GlobalContext);
		return __copy;
	}
	
	public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		PlotLabel __src = (PlotLabel)obj;
		// The title is filled through the string's own __MOVE into the existing instance, so the
		// copy keeps its own title object and does not share the source's.
		this.Title.__MOVE(__src.Title);
		this.Index = __src.Index;
		this.Level = __src.Level;
	}
	public virtual bool Activate(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		this.__init(GlobalContext);
		bool result = (bool)false;
		return result;
	}
} // PlotLabel



/// <summary>
/// Flag and conversion constants. The values are set in the constructor, and __Init does not change
/// them.
/// </summary>
public class PlotConstants
{
	
	/// <summary>
	/// Each FlagBitN holds 2 to the power N, so FlagBit12 is 4096 and FlagBit17 is 131072. Only the
	/// bits listed here are defined. Int64 leaves room above bit 31.
	/// </summary>
	public System.Int64 FlagBit0;
	
	public System.Int64 FlagBit1;
	
	public System.Int64 FlagBit2;
	
	public System.Int64 FlagBit3;
	
	public System.Int64 FlagBit4;
	
	public System.Int64 FlagBit5;
	
	public System.Int64 FlagBit6;
	
	public System.Int64 FlagBit7;
	
	public System.Int64 FlagBit8;
	
	public System.Int64 FlagBit12;
	
	public System.Int64 FlagBit13;
	
	public System.Int64 FlagBit16;
	
	public System.Int64 FlagBit17;
	
	public System.Single RadiansToDegrees;
	
	public System.Int16 UnsetSentinel;
	
	public PlotConstants(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		this.FlagBit0 = (System.Int64)1;
		this.FlagBit1 = (System.Int64)2;
		this.FlagBit2 = (System.Int64)4;
		this.FlagBit3 = (System.Int64)8;
		this.FlagBit4 = (System.Int64)16;
		this.FlagBit5 = (System.Int64)32;
		this.FlagBit6 = (System.Int64)64;
		this.FlagBit7 = (System.Int64)128;
		this.FlagBit8 = (System.Int64)256;
		this.FlagBit12 = (System.Int64)4096;
		this.FlagBit13 = (System.Int64)8192;
		this.FlagBit16 = (System.Int64)65536;
		this.FlagBit17 = (System.Int64)131072;
		// 180 divided by pi is about 57.2958, so 1.5708 radians times this gives about 90 degrees.
		// As a Single it holds only about seven significant digits.
		this.RadiansToDegrees = (System.Single)57.2958F;
		// The value -30000 fits within the Int16 range of -32768 to 32767.
		this.UnsetSentinel = (System.Int16)(-30000);
	}
	public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		
		__GlobalContext __context = (__GlobalContext)GlobalContext;
	}
} // PlotConstants
}

#pragma warning restore
#pragma warning restore 109
#pragma warning restore 162
#pragma warning restore 219
#pragma warning restore 612
#pragma warning restore 693
#pragma warning restore 1591
