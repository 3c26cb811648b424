/*
 * Owns a plot display driver and a draw state, and routes each drawing request through them. The
 * constructor runs Activate, which calls __init to create both objects and point ActiveDriver and
 * ActiveDrawing at them. Deep copies rebuild the same wiring in __MOVE. SetElements, SetMeasurer
 * and SetNamespace pass shared rendering objects into the driver and the draw state.
 * BeginDrawingFromElement and BeginDrawingFromHandler turn a rectangle into a position and two
 * extents, then call BeginDrawing. BeginDrawing gets a draw context from the active driver, stores
 * it on the draw state and returns the active drawing object for painting.
 */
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

public class PlotController
{
	public PlotDisplayDriver DisplayDriver;
	public PlotDrawState DrawState;
	/// <summary>
	/// BeginDrawing uses ActiveDriver and ActiveDrawing, not DisplayDriver and DrawState directly.
	/// __init and __MOVE point them at this instance's own driver and draw state. Assigning a new
	/// DisplayDriver or DrawState later does not redirect drawing unless these two are reassigned
	/// as well.
	/// </summary>
	public IDisplayDriver ActiveDriver;
	public IVisuPaintContext ActiveDrawing;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint Element;
	
	public PlotController(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		
		__GlobalContext __context = (__GlobalContext)GlobalContext;
		// Activate runs __init, so a newly built controller already owns a driver, a draw state
		// and an Element. Its result is always false and is ignored here.
		this.Activate(false, false, GlobalContext);
	}
	
	public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		
		__GlobalContext __context = (__GlobalContext)GlobalContext;
		this.DisplayDriver = new PlotDisplayDriver(GlobalContext);
		this.DrawState = new PlotDrawState(GlobalContext);
		this.ActiveDriver = this.DisplayDriver;
		this.ActiveDrawing = this.DrawState;
		this.Element = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
	}
	
	public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		
		__GlobalContext __context = (__GlobalContext)GlobalContext;
		// The new controller's constructor builds fresh objects, and __MOVE then replaces them
		// with copies of this controller's objects.
		PlotController __copy = new PlotController(GlobalContext);
		__copy.__MOVE(this, GlobalContext);
		return __copy;
	}
	
	public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		PlotController __src = (PlotController)obj;
		// DisplayDriver, DrawState and Element get their own deep copies. ActiveDriver and
		// ActiveDrawing below point at the copy's own driver and draw state, as after __init.
		this.DisplayDriver = (PlotDisplayDriver)__src.DisplayDriver.__getDeepCopy(GlobalContext);
		this.DrawState = (PlotDrawState)__src.DrawState.__getDeepCopy(GlobalContext);
		this.ActiveDriver = this.DisplayDriver;
		this.ActiveDrawing = this.DrawState;
		this.Element = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)__src.Element.__getDeepCopy(GlobalContext);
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
	
	public virtual void SetMeasurer(IStringApproxMeasurer2 measurer, System.Int16[] widths, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		// The measurer and the widths array are stored by reference, so the draw state sees any
		// later change the caller makes to the array's contents.
		this.DrawState.Measurer = measurer;
		this.DrawState.Widths = widths;
	}
	
	public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuPaintContext BeginDrawingFromElement(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots element, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		
		__GlobalContext __context = (__GlobalContext)GlobalContext;
		// The corners are read from a deep copy of element, and that copy is used only within this
		// method.
		element = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)element.__getDeepCopy(GlobalContext);
		IVisuPaintContext result = (IVisuPaintContext)null;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rectangle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
		// Items is indexed with the Constants2 corner indices to take the top-left and
		// bottom-right points. The extents passed on come from Visufplot.GetHorizontalExtent and
		// GetVerticalExtent applied to this rectangle.
		rectangle.TopLeft.X = element.Items[(int)__context.Visuelembase.Constants2.CornerTopLeft].X;
		rectangle.TopLeft.Y = element.Items[(int)__context.Visuelembase.Constants2.CornerTopLeft].Y;
		rectangle.BottomRight.X = element.Items[(int)__context.Visuelembase.Constants2.CornerBottomRight].X;
		rectangle.BottomRight.Y = element.Items[(int)__context.Visuelembase.Constants2.CornerBottomRight].Y;
		// BeginDrawing receives the top-left X and Y as its first two arguments and the two
		// extents as its last two, the same order BeginDrawingFromHandler uses.
		result = this.BeginDrawing(rectangle.TopLeft.X, rectangle.TopLeft.Y, __context.Visufplot.GetHorizontalExtent(rectangle, GlobalContext), __context.Visufplot.GetVerticalExtent(rectangle, GlobalContext), GlobalContext);
		return result;
	}
	
	public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuPaintContext BeginDrawingFromHandler(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rectangle, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		
		__GlobalContext __context = (__GlobalContext)GlobalContext;
		rectangle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)rectangle.__getDeepCopy(GlobalContext);
		IVisuPaintContext result = (IVisuPaintContext)null;
		result = this.BeginDrawing(rectangle.TopLeft.X, rectangle.TopLeft.Y, __context.Visufplot.GetHorizontalExtent(rectangle, GlobalContext), __context.Visufplot.GetVerticalExtent(rectangle, GlobalContext), GlobalContext);
		return result;
	}
	
	public virtual void SetElements(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement element, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget renderTarget, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		// The same three objects go to both the driver and the draw state under different field
		// names. element becomes Renderer and InputHandler, clientData becomes Resources and
		// RenderSettings, and renderTarget becomes ClipStack and Layout.
		this.DisplayDriver.Renderer = element;
		this.DisplayDriver.Resources = clientData;
		this.DisplayDriver.ClipStack = renderTarget;
		this.DrawState.InputHandler = element;
		this.DrawState.RenderSettings = clientData;
		this.DrawState.Layout = renderTarget;
	}
	
	public virtual void SetNamespace(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString namespaceId, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		this.DrawState.Namespace = namespaceId;
	}
	
	public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuPaintContext BeginDrawing(System.Int32 targetWidth, System.Int32 targetHeight, System.Int32 dataXMax, System.Int32 dataYMax, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		IVisuPaintContext result = (IVisuPaintContext)null;
		// The driver's new draw context is stored on DrawState before ActiveDrawing is returned,
		// so the caller paints through an object that already holds it. Each call replaces the
		// context from the previous call.
		this.DrawState.DrawContext = this.ActiveDriver.BeginDrawing( targetWidth, targetHeight, dataXMax, dataYMax, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
		result = this.ActiveDrawing;
		return result;
	}
} // PlotController
}
