/*
 * Declares the contracts, with no code of their own, through which the drawing, layout, element,
 * frame, tick and input parts of the visualization talk to each other. Every member in these
 * interfaces takes an IGlobalContext as its final parameter, so the context travels with each call
 * rather than being held by the contract. Calls that act for one client also take a ClientData2.
 * Several contracts build on one another: IAdvancedElementPainter and IDrawingSession extend
 * IElementPainter, ITickReceiver extends ITickListener, and IScheduler extends ITickSource. The
 * contracts fix no call order and no shared state, and the three namespace blocks share one name,
 * so the compiler merges them into a single namespace.
 */
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using System.Windows;
using System.Windows.Forms;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
/// <summary>
/// Contract for drawing display elements. Every member takes the IGlobalContext last. Members that
/// draw write into a RenderTarget, and those that also take a ClientData2 act for one client.
/// SetTextPair, ApplyStyle, SetDrawStyle and CopyDrawStyle take a buffer but no client.
/// </summary>
public interface IElementPainter : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.Dko
{
	/// <summary>
	/// Writes into commandBuffer for one client, using an area, a short shapeType, a look and a
	/// color scheme. DrawShapeExtended has this same list with a forceRedraw flag inserted after
	/// colors.
	/// </summary>
	bool
	DrawShape(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots area, short shapeType, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook drawStyle, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors,
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget commandBuffer, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// Takes no RenderTarget, unlike the drawing calls, so it cannot write draw commands through
	/// this parameter list.
	/// </summary>
	bool
	InvalidateArea(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots area, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// Returns a ZoomableElement and takes nothing but the context. IResourceProvider declares the
	/// identical signature, so a class implementing both interfaces can satisfy both with one
	/// public method.
	/// </summary>
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement
	GetDrawHandler(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// Unlike IElementManager.SetMode, which takes only the mode and the context, this overload
	/// also takes a ClientData2. Because the signatures differ, a class implementing both
	/// interfaces needs two methods.
	/// </summary>
	bool
	SetMode(short mode, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// Takes its two texts as __IecString values, whereas DrawText and DrawTextExtended take their
	/// text as a char array.
	/// </summary>
	bool
	SetTextPair(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString firstText, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString secondText, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget commandBuffer, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// Writes a TextStyle into the buffer with no area, text or client. DrawText and
	/// DrawTextExtended take the same TextStyle type on each call.
	/// </summary>
	bool
	ApplyStyle(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle style, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget commandBuffer, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// pointCount is passed apart from the PointList and is a short, so one call can name at most
	/// 32767 points. Unlike DrawPolyline, there is no forceRedraw or closed flag.
	/// </summary>
	bool
	DrawPolygon(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList points, short pointCount, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook drawStyle, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors,
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget commandBuffer, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// Shares DrawPolygon's leading parameters, then adds forceRedraw and closed before the client
	/// and the buffer. Both flags are plain bools, so swapping them at a call site still compiles.
	/// </summary>
	bool
	DrawPolyline(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList points, short pointCount, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook drawStyle, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors, bool forceRedraw,
	bool closed, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget commandBuffer, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// Takes a VisuPoint position, a VisuRectangle and three bool options of the same type. The
	/// compiler cannot catch those three options being passed in the wrong order.
	/// </summary>
	bool
	DrawElement(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint position, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle element, bool firstOption, bool secondOption, bool thirdOption,
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget commandBuffer, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// Takes only a PointList and the context, with no count, client or buffer. SetPointsForClient
	/// adds a client and a short index. IVisuStateHandler declares this exact signature, so one
	/// public method can serve both interfaces.
	/// </summary>
	bool
	SetPoints(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList points, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// Matches DrawElement parameter for parameter and in return type, so only the method name
	/// tells an implementation which of the two was called.
	/// </summary>
	bool
	DrawElementOverlay(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint position, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle element, bool firstOption, bool secondOption, bool thirdOption,
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget commandBuffer, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// Takes the text as a char array, together with a wordWrap flag and a long textFlags.
	/// DrawTextExtended is this list with forceRedraw inserted after textFlags and before
	/// clientData.
	/// </summary>
	bool
	DrawText(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots area, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle style, char[] text, bool wordWrap, long textFlags, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData,
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget commandBuffer, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// Equals FormatText with one extra Ekn source placed between flags and maxLength.
	/// argumentCount is a short passed apart from the arguments array, so the signature does not
	/// tie the count to the array's Length. result is a ShortWrapper that sits beside the bool
	/// return.
	/// </summary>
	bool
	FormatTextWithSource(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString format, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text, short argumentCount, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString[] arguments,
	bool useList, long flags, Ekn source, long maxLength, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper result, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget commandBuffer,
	PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// Has the same parameter list as CopyDrawStyle. Unlike IElementManager.SetDrawStyle, which
	/// takes only the look, this one also takes the color scheme and a buffer.
	/// </summary>
	bool
	SetDrawStyle(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook drawStyle, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget commandBuffer,
	PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	bool
	DrawTextExtended(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots area, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle style, char[] text, bool wordWrap, long textFlags, bool forceRedraw,
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget commandBuffer, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// Takes a ChildSlots area and returns the same type. IVisuStateHandler.MapArea has exactly
	/// this shape, so one public method can serve both interfaces.
	/// </summary>
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots
	TransformArea(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots area, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// Takes a ZoomableElement and also returns one, the same type that GetDrawHandler returns.
	/// </summary>
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement
	ExchangeDrawHandler(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement handler, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// The index is a short, so it ranges from -32768 to 32767. The client and the index come after
	/// the PointList, which is where SetPoints ends.
	/// </summary>
	bool
	SetPointsForClient(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList points, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// maxLength is a long while argumentCount is a short, so a single call can name at most 32767
	/// arguments.
	/// </summary>
	bool
	FormatText(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString format, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text, short argumentCount, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString[] arguments,
	bool useList, long flags, long maxLength, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper result, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget commandBuffer, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// forceRedraw sits after colors here. In DrawTextExtended it follows textFlags, and in
	/// DrawPolyline it comes before closed, so the flag's position differs from one draw call to
	/// the next.
	/// </summary>
	bool
	DrawShapeExtended(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots area, short shapeType, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook drawStyle, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors, bool forceRedraw,
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget commandBuffer, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// Identical in parameters and return type to SetDrawStyle, so nothing in the signature
	/// separates the two and callers choose only by name.
	/// </summary>
	bool
	CopyDrawStyle(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook drawStyle, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget commandBuffer,
	PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// Takes only a VisuRectangle and the context, with no client or buffer.
	/// </summary>
	bool
	AttachElement(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle element, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
/// visu object element base additional interface

public interface IAdvancedElementPainter : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementPainter, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.Dko
{
	/// <summary>
	/// Unlike the IElementPainter draw calls, the color input here is a FrameColorSet named
	/// settings, and it comes after commandBuffer rather than before clientData. firstFlag and
	/// secondFlag are both bools, so the compiler cannot check their order.
	/// </summary>
	bool
	DrawFrame(bool firstFlag, bool secondFlag, short frameType, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots area, bool forceRedraw, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData,
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget commandBuffer, FrameColorSet settings,
	PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// Same signature as IVisuStateHandler.TransformPoint, so a class implementing both interfaces
	/// answers both with one public method unless it implements them explicitly.
	/// </summary>
	PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint
	TransformPoint(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
public interface IValueUpdater
{
	/// <summary>
	/// Receives the old and new values as shorts along with the client, and takes a ShortWrapper
	/// result that is separate from the bool return.
	/// </summary>
	bool
	UpdateValue(PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper result, short oldValue, short newValue, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData,
	PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
/// integrated command manager interface

public interface ICommandRegistry : PELTELOR.ElreVia.VisuGenerated.IInternCommandManagerBase
{
	/// <summary>
	/// Takes an __IecString name and a CommandParameters target, and returns a long rather than a
	/// bool.
	/// </summary>
	long
	RegisterByName(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString name, CommandParameters target,
	PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// Accepts any INameProvider, which carries the ILongProvider members as well as GetName.
	/// RemoveEntry takes the same type and also returns a long.
	/// </summary>
	long
	AddEntry(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.INameProvider entry, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	long
	RemoveEntry(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.INameProvider entry, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
/// interface for general command manager element

public interface INameProvider : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ILongProvider
{
	/// <summary>
	/// This is the only member INameProvider adds to ILongProvider, and it returns an __IecString.
	/// </summary>
	PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString
	GetName(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
public interface IRangeChecker
{
	/// <summary>
	/// The bounds are longs passed with an enabled flag and the client. Nothing in the signature
	/// requires lowerBound to be no greater than upperBound.
	/// </summary>
	bool
	CheckRange(bool enabled, long lowerBound, long upperBound, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// Whether the group's child lies in the layer range for the selected index (GroupElement sets the renderer's layer
	/// state around the child's paint where it does; no class implements the interface).
	/// </summary>
	bool IsInRange(int selectedIndex, int childIndex, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
public interface ILayoutHandler
{
	/// <summary>
	/// Takes only the context, so no client or element reaches it through the parameter list.
	/// </summary>
	bool
	IsLayoutValid(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// Takes colors before drawStyle, the reverse of IElementPainter's order. Because
	/// FilledColorScheme and ElementLook are different types, a swapped call fails to compile
	/// instead of misbehaving.
	/// </summary>
	bool
	ApplyLayout(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState index, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook drawStyle, short mode, short layer,
	long flags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// path arrives as a short array with a separate short pathLength, so the array's Length and
	/// pathLength are not tied by the signature. firstIndex and secondIndex share one type, so the
	/// compiler cannot check their order either.
	/// </summary>
	long
	HandleElement(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState firstIndex, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState secondIndex, long x, long y,
	short[] path, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, short depth, short pathLength, short layer, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
public interface IElementManager
{
	/// <summary>
	/// SetFlags pairs with GetFlags, just as SetMode pairs with GetMode, SetDrawStyle with
	/// GetDrawStyle and SetColors with GetColors. Each setter returns bool and each getter returns
	/// the type its setter takes.
	/// </summary>
	bool
	SetFlags(long flags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	bool
	SetMode(short mode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// Every Handle member here takes the client first and returns a long. The x and y values here
	/// are longs, whereas IVisuStateHandler works in shorts.
	/// </summary>
	long
	HandlePosition(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, long x, long y, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	long
	HandleName(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString name, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	bool
	SetDrawStyle(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook drawStyle, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	bool
	SetColors(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	long
	GetFlags(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	long
	HandleClient(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook
	GetDrawStyle(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	long
	HandleEvent(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent elementEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	short
	GetMode(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme
	GetColors(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// Differs from ILayoutHandler.HandleElement, which takes the same client and element plus
	/// eight more values besides the context. A class implementing both interfaces therefore needs
	/// both overloads.
	/// </summary>
	long
	HandleElement(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
/// interface for visualization manager, provides services for frame

public interface IVisualisationSelector : PELTELOR.ElreVia.VisuGenerated.IVisuManagerBase
{
	short
	GetVisuCount(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// Resolves the current IVisualisationIEC for one client, whereas GetVisuCount takes no client.
	/// </summary>
	PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC
	GetCurrentVisu(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	bool
	MoveVisuToFront(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visu, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	// get actual frame manager
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IFrameController
	GetFrameManager(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// Takes a short clientId rather than a ClientData2 and returns a short rather than a bool.
	/// IFrameController.SetVisuIndexForClients follows the same pattern, adding a name and an
	/// index.
	/// </summary>
	short
	SetMainVisuForClients(short clientId, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString visuName, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// maxCount is a short passed apart from the visus array, so the signature does not tie it to
	/// the array's Length. CopyElementNames follows the same pattern.
	/// </summary>
	short
	CopyVisuList(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC[] visus, short maxCount, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// Returns an ElementCommand and takes nothing but the context.
	/// </summary>
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCommand
	GetDialogs(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
public interface IVisuStateHandler
{
	/// <summary>
	/// Coordinates go in and come out as shorts, so every result lies between -32768 and 32767. The
	/// Transform and Scale members come in matching pairs for X, Y, lengths and points.
	/// </summary>
	short
	TransformX(short x, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// Takes a ChildSlots area and returns one, with the same shape as
	/// IElementPainter.TransformArea.
	/// </summary>
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots
	MapArea(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots area, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	short
	TransformLength(short length, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	bool
	SetPoints(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList points, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint
	TransformPoint(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	short
	TransformY(short y, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	short
	ScaleLength(short length, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// SetPosition and SetArea return void, unlike the bool setters elsewhere in this file, so they
	/// report no result to the caller.
	/// </summary>
	void
	SetPosition(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	void
	SetArea(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots area, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	short
	ScaleX(short x, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint
	ScalePoint(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	short
	ScaleY(short y, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
public interface ITextWriter
{
	/// <summary>
	/// Takes a char array and returns nothing, so no success value comes back.
	/// </summary>
	void
	WriteChars(char[] chars, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
public interface IStateValidator
{
	/// <summary>
	/// All three Validate members put a ShortWrapper result first and return bool. Only
	/// ValidateName also takes a name.
	/// </summary>
	bool
	ValidateName(PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper result, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString name,
	PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	bool
	ValidateStart(PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper result, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	bool
	ValidateEnd(PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper result, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
public interface IResourceProvider
{
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement
	GetDrawHandler(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
public interface IRegisterAccess
{
	/// <summary>
	/// The only member of this interface without a setter partner, and it returns a long.
	/// </summary>
	long
	ComputeSize(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// Same signature as ISequenceCounter.GetIndex, just as GetCount matches
	/// ISequenceCounter.GetCount. One class implementing both interfaces therefore shares those two
	/// methods.
	/// </summary>
	short
	GetIndex(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	bool
	SetIndex(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// The address is a long in both GetAddress and SetAddress, while index, count, row, column,
	/// page and level are all shorts.
	/// </summary>
	long
	GetAddress(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	short
	GetCount(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	bool
	SetAddress(long address, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	bool
	SetCount(short count, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	bool
	SetRow(short row, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	short
	GetRow(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	short
	GetColumn(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	bool
	SetColumn(short column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	bool
	SetPage(short page, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	short
	GetPage(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	short
	GetLevel(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	bool
	SetLevel(short level, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
public interface IReferenceResolver
{
	/// <summary>
	/// Maps an IValueHolder to a ClientData2. Matches takes a client and a holder together and
	/// returns bool.
	/// </summary>
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2
	ResolveTarget(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IValueHolder holder, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	bool
	Matches(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IValueHolder holder,
	PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	bool
	IsActive(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
public interface IValueHolder
{
	bool
	TryGetState(PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper state, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// Values pass as object through GetValue and SetValue, so the contract leaves type checking to
	/// callers and implementations.
	/// </summary>
	object
	GetValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// Returns a long for one client, while GetValue returns an object with no client.
	/// </summary>
	long
	GetClientValue(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	bool
	SetValue(object value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	bool
	HasValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// Takes two longs, a value, and two pairs that each join a LongWrapper size with an object
	/// target. Since the value and both targets are object, the compiler checks none of them.
	/// </summary>
	bool
	CopyValues(long first, long second, object value, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper firstSize, object firstTarget, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper secondSize, object secondTarget,
	PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
public interface IEventSubscriber
{
	/// <summary>
	/// pressed and button come before the position. HandleMove takes the same position and client
	/// without them.
	/// </summary>
	bool
	HandleInput(bool pressed, short button, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint position, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData,
	PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	bool
	HandleMove(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint position, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
/// <summary>
/// Dko is listed again even though IElementPainter already extends it, and this adds no members.
/// </summary>
public interface IDrawingSession : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementPainter, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.Dko
{
	bool
	DrawById(long id, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle element, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget commandBuffer, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// The format parameter is an ElementList3 and the value a ValueElement2. Both sit between the text
	/// and the RenderTarget.
	/// </summary>
	bool
	DrawValue(long id, long subId, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text, ElementList3 format, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueElement2 value,
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget commandBuffer, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// Unlike IElementManager.SetFlags, this addresses a target by id and writes into a
	/// RenderTarget.
	/// </summary>
	bool
	SetFlags(long id, long flags, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget commandBuffer, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// Has DrawById's parameters with a leading __IecString name.
	/// </summary>
	bool
	DrawNamed(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString name, long id, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle element, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget commandBuffer,
	PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
/// interface for visu frame manager (visualization content), provides services for contacts and visualizations

public interface IFrameController : PELTELOR.ElreVia.VisuGenerated.IFrameManagerBase
{
	/// <summary>
	/// Takes an __IecString name and returns a short.
	/// </summary>
	short
	GetVisuCountByName(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString name, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	short
	SetVisuIndexForClients(short clientId, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString name, short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// AddElement and RemoveElement are both keyed by an __IecString element name and both return
	/// short.
	/// </summary>
	short
	AddElement(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString elementName, PELTELOR.ElreVia.VisuGenerated.IFrameElement element, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// The only member of IFrameController that returns an __IecString. useDefault is a bool placed
	/// after the name and the index.
	/// </summary>
	PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString
	GetVisuName(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString name, short index, bool useDefault, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	short
	GetClientVisuIndex(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString name, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	short
	CopyElementNames(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString[] names, short maxCount, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	short
	RemoveElement(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString elementName, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	short
	GetElementCount(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
/// <summary>
/// ITickSource declares the same OnTick signature, so a class implementing both interfaces
/// satisfies both with one method.
/// </summary>
public interface ITickListener
{
	void
	OnTick(long time, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
public interface ITickSource
{
	void
	OnTick(long time, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// IScheduler adds an overload that takes a ClientData2, so a scheduler must implement both
	/// forms.
	/// </summary>
	void
	AddListener(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ITickListener listener, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	bool
	IsRunning(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
public interface IInitializable
{
	bool
	Initialize(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
/// <summary>
/// Inherits OnTick from ITickListener, so an implementation must provide both OnTick and
/// HandleEvent.
/// </summary>
public interface ITickReceiver : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ITickListener
{
	bool
	HandleEvent(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent elementEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
public interface IVisualProvider
{
	PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle
	GetElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
/// <summary>
/// Inherits the client-free OnTick and AddListener from ITickSource and declares overloads of both
/// that take a client. An implementation must therefore supply all four, along with IsRunning,
/// IsScheduled, RemoveClient and HandleEvent.
/// </summary>
public interface IScheduler : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ITickSource
{
	bool
	IsScheduled(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	void
	RemoveClient(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	bool
	HandleEvent(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent elementEvent, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData,
	PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	void
	AddListener(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ITickListener listener, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	void
	OnTick(long time, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
public interface IIntRangeValidator
{
	/// <summary>
	/// SaveSize and RestoreSize share one signature with int width and height, unlike the short
	/// sizes that IExtendedVisualElement.GetHandleAt takes.
	/// </summary>
	bool
	SaveSize(int width, int height, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	bool
	RestoreSize(int width, int height, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
/// interface of visu textlist collection

public interface IClientUpdater
{
	bool
	ApplyEvent(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent elementEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
public interface ISequenceCounter
{
	short
	GetIndex(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// The id is a long, while the index and count are shorts.
	/// </summary>
	long
	GetId(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	short
	GetCount(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
/// <summary>
/// The minimum and maximum are separate shorts, and the contract does not require GetMinimum to be
/// no greater than GetMaximum.
/// </summary>
public interface IRangeProvider
{
	short
	GetMinimum(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	short
	GetMaximum(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
public interface IFactoryProvider
{
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.HandlerState
	GetHandlerState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
public interface IElementBinder
{
	/// <summary>
	/// Returns void, so it reports nothing. changed is a bool placed between the client and the
	/// IElementGroup.
	/// </summary>
	void
	Bind(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visu, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, bool changed, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementGroup group,
	PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
public interface IMoveHandler
{
	/// <summary>
	/// OnMove and OnRelease both take start and end points and the client, and only OnMove adds a
	/// long flags.
	/// </summary>
	bool
	OnMove(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint start, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint end, long flags, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData,
	PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	bool
	OnRelease(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint start, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint end, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData,
	PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// Uses float scale and rotation values, while every other numeric input in this file is an
	/// integer type.
	/// </summary>
	bool
	OnTransform(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint origin, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint offset, float scaleX, float scaleY, float rotation,
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
public interface IElementGroup
{
	/// <summary>
	/// elements and indices are arrays sharing a single short Count, so the signature ties Count to
	/// the Length of neither array.
	/// </summary>
	void
	AddElements(PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] elements, short Count, short[] indices, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	void
	RemoveElement(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle element, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	void
	Clear(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	void
	SetElements(PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] elements, short Count, PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visu,
	PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// Returns an int, while the counts this interface takes are shorts.
	/// </summary>
	int
	FindElement(long id, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle element, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// Takes a VisuRectangle, a target VisuPoint and ScaledRect bounds, and returns void.
	/// </summary>
	void
	MoveElement(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle element, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint position, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ScaledRect bounds,
	PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	void
	RefreshElement(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle element, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
public interface IElementFilter
{
	/// <summary>
	/// Takes an IElementGroup from this file and returns bool.
	/// </summary>
	bool
	Accepts(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementGroup group, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
public interface IElementRefresher
{
	void
	Refresh(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent elementEvent, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
public interface IExtendedVisualElement : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisualElement
{
	/// <summary>
	/// Takes short x, y, width and height and returns a short. SetHandle takes a short index of the
	/// same type, while SetOffset moves by int.
	/// </summary>
	short
	GetHandleAt(bool firstFlag, bool secondFlag, short x, short y, short width, short height, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	bool
	SetHandle(short index, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle element, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	void
	SetOffset(int offsetX, int offsetY, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
public interface IElementCleaner
{
	/// <summary>
	/// Takes only the context and returns nothing.
	/// </summary>
	void
	Cleanup(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
}
