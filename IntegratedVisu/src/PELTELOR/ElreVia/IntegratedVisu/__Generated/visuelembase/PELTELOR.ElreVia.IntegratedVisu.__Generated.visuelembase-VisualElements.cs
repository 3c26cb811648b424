namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{

/// <summary>
/// Every method takes the global context as its last argument and casts it to __GlobalContext to
/// reach the Visuelembase helpers and constants. There are no fields, so instances are
/// interchangeable, and DrawRectangleBorder and DrawSelectionFrame create their own instance only
/// to call DrawLine. Every System.Boolean result in this class is false, because it is either never
/// assigned or copied from another method of this class that returns false.
/// </summary>
public class ElementRenderer
{
/// <summary>
/// Activate and __init are virtual and run from this constructor, so an override in a derived class
/// executes before that derived class's constructor body. The explicit cast throws
/// InvalidCastException when a non-null context is not a __GlobalContext, so a wrong context fails
/// as soon as a renderer is constructed.
/// </summary>
public ElementRenderer(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
// The constructor runs Activate with both start flags false, which only calls __init.
__GlobalContext __globalcontext = (__GlobalContext) GlobalContext; Activate(false, false, GlobalContext);
}

/// <summary>
/// There is no state to reset, so the cast is the only effect and repeated calls change nothing.
/// </summary>
public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
}

/// <summary>
/// The result is typed object, so a caller casts it back to ElementRenderer. __MOVE transfers
/// nothing, so the returned renderer behaves like one made directly with the constructor.
/// </summary>
public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
// The copy is a fresh renderer filled by __MOVE. The class keeps no fields, so nothing else
// carries over.
ElementRenderer __local = new ElementRenderer(GlobalContext);
__local.__MOVE(this,GlobalContext);
return __local;
}

/// <summary>
/// There is no state to transfer. The cast still throws InvalidCastException when obj is not an
/// ElementRenderer.
/// </summary>
public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
ElementRenderer __source = (ElementRenderer)obj;
}

public virtual System.Boolean Activate(System.Boolean warmStart, System.Boolean coldStart, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
// Activate always returns false after initialising.
__init(GlobalContext); System.Boolean __function_result = default(System.Boolean); return __function_result;
}

/// <summary>
/// Pointer type 4 for DrawByMode: a triangular needle from the pivot at origin, plus an optional
/// tail from innerRadius toward outerRadius along the same angle. In shapeMode 0 the tail and the
/// needle are each drawn here in two passes, a shaded outline and then a narrower one over it, so
/// outside collect mode DrawByMode later receives an empty list. In any other shapeMode the tail
/// comes from DrawArcBand and the needle is only collected for the caller to draw. The offsets
/// added to angle are radians, like the Math.Asin results in DrawArcBand; length places the needle
/// base, radius the tip, and scale sets the base spread.
/// </summary>
public virtual System.Boolean DrawArcSegments(PointList points, VisualElement element, RenderTarget target, ClientData2 client, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] vertices, System.Int16 length, System.Int16 baseLength, System.Int16 radius, System.Single angle, System.Single innerRadius, System.Single outerRadius, System.Boolean collectOnly, System.Boolean drawTail, FilledColorScheme colors, System.Int16 shapeMode, CartesianPoint origin, System.Single scale, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
// colors and origin are replaced by their __getDeepCopy results before any use. points, vertices
// and element are used as given, because this method writes into points and vertices for the
// caller.
__GlobalContext __globalcontext = (__GlobalContext) GlobalContext; colors=(FilledColorScheme)colors.__getDeepCopy(GlobalContext); origin=(CartesianPoint)origin.__getDeepCopy(GlobalContext); System.Boolean __function_result = default(System.Boolean);
// vector is a single polar cursor reused for every vertex: each point is set by angle and length
// and then appended relative to origin. shade holds the colour pair for whichever pass is being
// drawn, and look stays a fresh ElementLook throughout.
PolarVector vector=new PolarVector(GlobalContext); FilledColorScheme shade=new FilledColorScheme(GlobalContext); ElementLook look=new ElementLook(GlobalContext);
// The tail shading is two values derived with Fq from colors.SecondaryColor. The & 0xFFFFFFFF mask
// keeps each colour to the low 32 bits of the Int64.
shade.PrimaryColor = __globalcontext.Visuelembase.AdjustBrightness(colors.SecondaryColor, 40, GlobalContext) & 0xFFFFFFFFL; shade.SecondaryColor = __globalcontext.Visuelembase.AdjustBrightness(colors.SecondaryColor, 80, GlobalContext) & 0xFFFFFFFFL; points.Count= 0;
// points.Count has just been set to 0, so anything left from an earlier call is dropped even in
// collect mode. With drawTail false the tail is skipped entirely. With a shapeMode other than 0
// the tail comes from DrawArcBand, which draws with the plain colors rather than the shade pair.
if (drawTail) { if (shapeMode == 0) {
// Each braced block passes points.Count into AppendTo through a ShortWrapper and copies the value
// AppendTo leaves in it back into points.Count, so the list length follows whatever index AppendTo
// reports. This first tail point sits on the pointer axis at innerRadius; for example, innerRadius
// 20 puts it 20 units from origin along angle.
vector.SetAngle(angle, GlobalContext); vector.SetLength(innerRadius, GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
// The far points of the tail stop at 97 % of outerRadius and sit 0.03 rad to each side of the
// axis. The first and last points coincide, which closes the quadrilateral.
vector.SetAngle((System.Single)(angle + 0.03f), GlobalContext); vector.SetLength((System.Single)(outerRadius*0.97f), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetAngle((System.Single)(angle - 0.03f), GlobalContext); vector.SetLength((System.Single)(outerRadius*0.97f), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetAngle(angle, GlobalContext); vector.SetLength(innerRadius, GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
// The tail is drawn twice: first a darker, wider outline, then a lighter one starting 2 px further
// out and only 0.02 rad wide, so a rim of the first pass stays visible.
if (!collectOnly) { element.DrawPolygonEdges(points, 0, look, shade, true, false, client, target, GlobalContext); points.Count= 0; shade.PrimaryColor = __globalcontext.Visuelembase.AdjustBrightness(colors.SecondaryColor, 80, GlobalContext) & 0xFFFFFFFFL; shade.SecondaryColor = colors.SecondaryColor & 0xFFFFFFFFL;
// The second pass changes colours: its primary becomes the first pass's secondary,
// AdjustBrightness(…, 80), and its secondary becomes colors.SecondaryColor itself. Example:
// innerRadius 20 and outerRadius 100 give a quadrilateral from 22 on the axis to 97 at ±0.02 rad,
// inside the first pass's 20 to 97 at ±0.03 rad.
vector.SetAngle(angle, GlobalContext); vector.SetLength((System.Single)(innerRadius + 2.0), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetAngle((System.Single)(angle + 0.02f), GlobalContext); vector.SetLength((System.Single)(outerRadius*0.97f), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetAngle((System.Single)(angle - 0.02f), GlobalContext); vector.SetLength((System.Single)(outerRadius*0.97f), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetAngle(angle, GlobalContext); vector.SetLength((System.Single)(innerRadius + 2.0), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
// The DrawArcBand call passes radius, which sets the band's pixel width, and the caller's colors.
// DrawArcBand resets points.Count itself and draws the band unless collectOnly is set.
element.DrawPolygonEdges(points, 0, look, shade, true, false, client, target, GlobalContext); } } else { DrawArcBand(points, element, target, client, vertices, radius, angle, innerRadius, outerRadius, collectOnly, colors, origin, GlobalContext); } }
// Outside collect mode the tail points are discarded before the pointer is built. In collect mode
// the tail and pointer points accumulate in the same list.
if (!collectOnly) { points.Count= 0; }
// shade is reset here because the tail's second pass left it at the highlight pair. The needle's
// first pass must start from the same AdjustBrightness(…, 40) and (…, 80) pair as the tail's first
// pass.
if (shapeMode == 0) { shade.PrimaryColor = __globalcontext.Visuelembase.AdjustBrightness(colors.SecondaryColor, 40, GlobalContext) & 0xFFFFFFFFL; shade.SecondaryColor = __globalcontext.Visuelembase.AdjustBrightness(colors.SecondaryColor, 80, GlobalContext) & 0xFFFFFFFFL;
// The pointer base is Imj.erj / 5 * scale to each side of angle, at length - 1, and the tip is at
// radius.
vector.SetLengthAndAngle((System.Single)(length - 1), (System.Single)(angle - __globalcontext.Visuelembase.MathConstants.Pi / 5.0 * scale), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetLengthAndAngle((System.Single)(length - 1), (System.Single)(angle + __globalcontext.Visuelembase.MathConstants.Pi / 5.0 * scale), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
// The tip sits on the axis at radius, and the two base points sit at length - 1, so the needle is
// a triangle. Example: DrawByMode with size 400 passes length 10, which puts the base points 9
// units from origin, a fifth of MathConstants.Pi times scale on either side of angle.
vector.SetLengthAndAngle((System.Single)radius, angle, GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
// In collect mode with no tail, the three pointer points are left in points and the method returns
// before any drawing.
if (!drawTail & collectOnly) { return __function_result; }
// When collectOnly and drawTail are both true, the early return is not taken but this block is
// skipped as well. points then ends with the four tail points followed by the three needle points,
// seven entries in vertices.
if (!collectOnly) { element.DrawPolygonEdges(points, 0, look, shade, true, false, client, target, GlobalContext); points.Count= 0; shade.PrimaryColor = __globalcontext.Visuelembase.AdjustBrightness(colors.SecondaryColor, 80, GlobalContext) & 0xFFFFFFFFL; shade.SecondaryColor = colors.SecondaryColor & 0xFFFFFFFFL;
// The second pass repeats the pointer 2 px shorter on each end and in the lighter shading, drawn
// over the first as a highlight.
vector.SetLengthAndAngle((System.Single)(length - 3), (System.Single)(angle - __globalcontext.Visuelembase.MathConstants.Pi / 5.0 * scale), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetLengthAndAngle((System.Single)(length - 3), (System.Single)(angle + __globalcontext.Visuelembase.MathConstants.Pi / 5.0 * scale), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetLengthAndAngle((System.Single)(radius - 2), angle, GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
element.DrawPolygonEdges(points, 0, look, shade, true, false, client, target, GlobalContext); }
// Outside collect mode the highlight needle has already been drawn, so the count returns to 0.
// DrawByMode's closing DrawPolygonEdges therefore receives an empty list for this pointer in
// shapeMode 0.
if (!collectOnly) { points.Count= 0; } } else {
// With shapeMode other than 0, only the inner, smaller pointer outline is collected, and it is
// never drawn here. The caller draws it.
vector.SetLengthAndAngle((System.Single)(length - 3), (System.Single)(angle - __globalcontext.Visuelembase.MathConstants.Pi / 5.0 * scale), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetLengthAndAngle((System.Single)(length - 3), (System.Single)(angle + __globalcontext.Visuelembase.MathConstants.Pi / 5.0 * scale), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
// Outside collect mode points.Count was reset before this branch, so exactly these three needle
// points remain for DrawByMode to draw in colors. In collect mode they follow any band corners
// left by DrawArcBand.
vector.SetLengthAndAngle((System.Single)(radius - 2), angle, GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; } }
return __function_result;
}

/// <summary>
/// Thick six-point chevron for direction 1 of the odd themes in DispatchDraw. An outer V runs
/// through vertices 0 to 2 and an inner V runs back through vertices 3 to 5, offset by half a step
/// so that the arms have thickness. The shape is laid out on integer steps of a fifth of the region
/// size and drawn by ChartMath.DrawPolygonEdges into client.PaintBuffer.
/// </summary>
public virtual void DrawHexagonTilted(ChildSlots region, System.Boolean pressed, FilledColorScheme colors, ClientData2 client, System.Boolean drawFilled, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext __globalcontext = (__GlobalContext) GlobalContext; colors=(FilledColorScheme)colors.__getDeepCopy(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint corner=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint center = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] vertices=PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(new System.Int32[] {6}, GlobalContext);
// Every slot first gets its own VisuPoint; the vertex assignments below replace all six before the
// polygon is drawn.
for (int slot = 0; slot < 6; slot++) { vertices[slot] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); }
// polygon.Count is fixed at six to match the array. polygon.Points is attached only just before
// the draw, so the count and the vertices meet in one place at the end.
PointList polygon=new PointList(GlobalContext); ElementLook look=new ElementLook(GlobalContext); System.Int16 height = 0; System.Int16 width= 0; System.Int16 stepY= 0; System.Int16 stepX= 0; System.Int16 index= 0; polygon.Count= 6;
// Height and width run from the top-left to the bottom-right corner slot and are cast to Int16. A
// region whose bottom-right lies at smaller X or Y than its top-left gives negative steps, and the
// integer divisions then truncate toward zero, so the shape is mirrored.
height = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].Y - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y);
width = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].X - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X);
// Steps are a fifth of the region size, truncated. Example: width 50 gives stepX 10, so the outer
// points sit 10 px left and right of the centre and 5 px above or below it.
stepX = (System.Int16) (width / 5);
stepY = (System.Int16) (height / 5);
// The centre is the midpoint of the two corners at E.apr and E.aps on X, and of E.apr and E.apu on
// Y. The size is measured from E.apr to E.apt.
center.X = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X + (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopRight)].X - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X) / 2);
center.Y = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y + (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomLeft)].Y - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y) / 2);
// Trace for a region from (0,0) to (50,50): stepX and stepY are 10 and the centre is (25,25). The
// vertices come out as (35,20), (25,30), (15,20), (20,20), (25,25) and (30,20): an outer V through
// (25,30) and an inner V through (25,25), 5 units closer to the arms.
corner.X= (System.Int16)(center.X + stepX);
corner.Y= (System.Int16)(center.Y - stepY / 2);
vertices[0] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= center.X;
corner.Y= (System.Int16)(center.Y + stepY / 2);
vertices[1] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= (System.Int16)(center.X - stepX);
corner.Y= (System.Int16)(center.Y - stepY / 2);
vertices[2] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
// Vertices 3 to 5 are derived from earlier vertices rather than from the centre, so they follow
// any change to vertices 0 to 2. Each inner point is half a step inward from its outer partner,
// which fixes the arm thickness at stepX / 2 along the ends and stepY / 2 at the apex.
corner.X= (System.Int16)(vertices[2].X + stepX / 2);
corner.Y= vertices[2].Y;
vertices[3] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= vertices[1].X;
corner.Y= (System.Int16)(vertices[1].Y - stepY / 2);
vertices[4] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= (System.Int16)(vertices[0].X - stepX / 2);
corner.Y= vertices[0].Y;
vertices[5] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
// Pressing shifts every vertex 1 px right and down, so the symbol appears to sink into the button.
// The shape itself is unchanged.
if (pressed) { index = 0; while(!(index > 5)) { vertices[index].X= (System.Int16)(vertices[index].X + 1); vertices[index].Y= (System.Int16)(vertices[index].Y + 1); ++index; } }
// drawFilled goes straight through as the first flag and the second flag is false. The target is
// always client.PaintBuffer, and colors is the __getDeepCopy result taken on entry.
polygon.Points = vertices; client.GlobalData.ChartMath.DrawPolygonEdges(polygon, 0, look, colors, drawFilled, false, client, client.PaintBuffer, GlobalContext);
}

/// <summary>
/// Six-point chevron for direction 2 of the odd themes. Its apex, vertex 1, lies at the centre
/// height on the smaller-X side, the arms open toward larger X, and the inner notch is vertex 4.
/// Steps are a sixth of the region size, so the symbol spans a third of the region's height and a
/// sixth of its width.
/// </summary>
public virtual void DrawHexagonFlat(ChildSlots region, System.Boolean pressed, FilledColorScheme colors, ClientData2 client, System.Boolean drawFilled, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext __globalcontext = (__GlobalContext) GlobalContext; colors=(FilledColorScheme)colors.__getDeepCopy(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint corner=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint center = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] vertices=PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(new System.Int32[] {6}, GlobalContext);
for (int slot = 0; slot < 6; slot++) { vertices[slot] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); }
PointList polygon=new PointList(GlobalContext); ElementLook look=new ElementLook(GlobalContext); System.Int16 height = 0; System.Int16 width= 0; System.Int16 stepY= 0; System.Int16 stepX= 0; System.Int16 index= 0; polygon.Count= 6;
height = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].Y - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y);
width = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].X - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X);
// Steps are truncated sixths. For example, a width of 59 gives stepX 9, which is odd and takes the
// extra-pixel branch for the apex.
stepX = (System.Int16) (width / 6);
stepY = (System.Int16) (height / 6);
center.X = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X + (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopRight)].X - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X) / 2);
center.Y = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y + (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomLeft)].Y - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y) / 2);
// Trace for a region from (0,0) to (60,60): the steps are 10 and the centre is (30,30). The
// vertices are (35,20), (25,30), (35,40), (35,35), (30,30) and (35,25).
corner.X= (System.Int16)(center.X + stepX / 2);
corner.Y= (System.Int16)(center.Y - stepY);
vertices[0] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
// For an odd stepX, integer halving loses a pixel, so the left point is moved 1 px further out to
// keep the symbol symmetric. Example: stepX 5 gives right +2 and left -3.
if (stepX % 2 > 0) { corner.X= (System.Int16)(center.X - stepX / 2 - 1); } else { corner.X= (System.Int16)(center.X - stepX / 2); }
corner.Y= center.Y;
vertices[1] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= (System.Int16)(center.X + stepX / 2);
corner.Y= (System.Int16)(center.Y + stepY);
vertices[2] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
// Vertices 3 and 5 sit on the x of the outer corners, half a step inside each arm along Y. Vertex
// 4 sits half a step from the apex along the centre line. Together they close the inner edge of
// the chevron.
corner.X= vertices[2].X;
corner.Y= (System.Int16)(vertices[2].Y - stepY / 2);
vertices[3] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= (System.Int16)(vertices[1].X + stepX / 2);
corner.Y= vertices[1].Y;
vertices[4] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= vertices[2].X;
corner.Y= (System.Int16)(vertices[0].Y + stepY / 2);
vertices[5] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
// The press offset runs after the odd-width correction, so the corrected apex moves by the same 1
// px as every other vertex and the symmetry is kept under a press.
if (pressed) { index = 0; while(!(index > 5)) { vertices[index].X= (System.Int16)(vertices[index].X + 1); vertices[index].Y= (System.Int16)(vertices[index].Y + 1); ++index; } }
polygon.Points = vertices; client.GlobalData.ChartMath.DrawPolygonEdges(polygon, 0, look, colors, drawFilled, false, client, client.PaintBuffer, GlobalContext);
}

/// <summary>
/// Three-point triangle for direction 2 of the even themes and theme 9. It is made of the first
/// three vertices of DrawHexagonFlat without the inner notch: the apex sits at the centre height on
/// the smaller-X side, and the base is a vertical edge half a step toward larger X.
/// </summary>
public virtual void DrawTriangleUp(ChildSlots region, System.Boolean pressed, FilledColorScheme colors, ClientData2 client, System.Boolean drawFilled, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext __globalcontext = (__GlobalContext) GlobalContext; colors=(FilledColorScheme)colors.__getDeepCopy(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint corner=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint center = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] vertices=PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(new System.Int32[] {3}, GlobalContext);
for (int slot = 0; slot < 3; slot++) { vertices[slot] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); }
// polygon.Count comes from Constants2.TrianglePointCount while the array has three slots, so that
// constant has to equal 3 for the count to match the vertices.
PointList polygon=new PointList(GlobalContext); ElementLook look=new ElementLook(GlobalContext); System.Int16 height = 0; System.Int16 width= 0; System.Int16 stepY= 0; System.Int16 stepX= 0; System.Int16 index= 0; polygon.Count= __globalcontext.Visuelembase.Constants2.TrianglePointCount;
height = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].Y - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y);
width = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].X - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X);
// The steps use the same truncated-sixth grid as DrawHexagonFlat, so for the same region this
// triangle shares that chevron's outer corners.
stepX = (System.Int16) (width / 6);
stepY = (System.Int16) (height / 6);
center.X = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X + (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopRight)].X - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X) / 2);
center.Y = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y + (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomLeft)].Y - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y) / 2);
// Trace for a region from (0,0) to (60,60): the steps are 10, the centre is (30,30), and the
// vertices are (35,20), (25,30) and (35,40).
corner.X= (System.Int16)(center.X + stepX / 2);
corner.Y= (System.Int16)(center.Y - stepY);
vertices[0] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
// This is the same odd-width correction as in DrawHexagonFlat: stepX 7 gives +3 on the right and
// -4 on the left.
if (stepX % 2 > 0) { corner.X= (System.Int16)(center.X - stepX / 2 - 1); } else { corner.X= (System.Int16)(center.X - stepX / 2); }
corner.Y= center.Y;
vertices[1] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= (System.Int16)(center.X + stepX / 2);
corner.Y= (System.Int16)(center.Y + stepY);
vertices[2] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
// The press loop stops after index 2 because only three vertices exist. Running it to 5, as the
// six-point symbols do, would index past the array.
if (pressed) { index = 0; while(!(index > 2)) { vertices[index].X= (System.Int16)(vertices[index].X + 1); vertices[index].Y= (System.Int16)(vertices[index].Y + 1); ++index; } }
polygon.Points = vertices; client.GlobalData.ChartMath.DrawPolygonEdges(polygon, 0, look, colors, drawFilled, false, client, client.PaintBuffer, GlobalContext);
}

/// <summary>
/// Chevron for direction 2 of theme 10. The vertices describe a chevron whose apex, vertex 1, is at
/// the centre and whose arms reach halfWidth toward larger X. RenderWithOffset receives angle 180,
/// center and look.ValueB 5. There is no pressed parameter, and the centre is not the region's
/// midpoint: it sits 30 % across and halfway down.
/// </summary>
public virtual void DrawHexagonOutline(ChildSlots region, FilledColorScheme colors, ClientData2 client, System.Boolean drawFilled, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext __globalcontext = (__GlobalContext) GlobalContext; colors=(FilledColorScheme)colors.__getDeepCopy(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint corner=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint center = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] vertices=PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(new System.Int32[] {6}, GlobalContext);
for (int slot = 0; slot < 6; slot++) { vertices[slot] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); }
// widerByOne starts false and is set only by the half-size comparison below. edgeColor is filled
// from colors.PrimaryColor just before rendering.
PointList polygon=new PointList(GlobalContext); ElementLook look=new ElementLook(GlobalContext); System.Int16 height = 0; System.Int16 width= 0; System.Int64 edgeColor= 0; System.Int16 halfWidth= 0; System.Int16 halfHeight= 0; System.Boolean widerByOne=false; polygon.Count= 6;
height = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].Y - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y);
width = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].X - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X);
// The centre sits 30 % in from the left edge, and the arms reach 35 % of the size on each side.
// Example: width 40 gives the centre at X + 12 and a half-width of 14.
center.X = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((System.Single)(width * 0.3f)));
// center.Y is the top-left Y plus half the height measured to the bottom-right corner, not the
// top-left to bottom-left midpoint used by the integer-step symbols.
center.Y = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y + height / 2);
halfWidth = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((System.Single)(width * 0.35f));
halfHeight = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((System.Single)(height * 0.35f));
// When the half-width is exactly one more than the half-height, the inner notch point is moved 1
// px right so that the arms keep equal slope.
if (halfWidth - halfHeight == 1) { widerByOne=true; }
// Trace for a region from (0,0) to (40,40): center (12,20), halfWidth and halfHeight 14, and width
// / 6 and height / 6 both 6. This gives vertex 1 (12,20), vertex 0 (26,6), vertex 2 (26,34),
// vertex 3 (26,28), vertex 4 (18,20) and vertex 5 (26,12).
corner.X=center.X;
corner.Y=center.Y;
if (widerByOne) { corner.X= (System.Int16)(corner.X + 1); }
vertices[1] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
// Vertices 0 and 2 share x = center.X + halfWidth, so the open end of the chevron is a vertical
// line. Vertices 3 and 5 sit on that same line, height / 6 inside it.
corner.X= (System.Int16)(center.X + halfWidth);
corner.Y= (System.Int16)(center.Y - halfHeight);
vertices[0] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= (System.Int16)(center.X + halfWidth);
corner.Y= (System.Int16)(center.Y + halfHeight);
vertices[2] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= vertices[2].X;
// The arm thickness is a sixth of the region size, truncated. Example: height 30 gives 5 px.
corner.Y= (System.Int16)(vertices[2].Y - height / 6);
vertices[3] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
// Vertex 4 is the inner notch, width / 6 from vertex 1 along the centre line. Because it is
// measured from vertex 1, the widerByOne shift moves the notch too, which keeps the thickness at
// the apex unchanged.
corner.X= (System.Int16)(vertices[1].X + width / 6);
corner.Y= center.Y;
vertices[4] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= vertices[0].X;
corner.Y= (System.Int16)(vertices[0].Y + height / 6);
vertices[5] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
// look.ValueB is set to 5 for all four RenderWithOffset chevrons, while the DrawPolygonEdges
// symbols leave their look fresh.
polygon.Points = vertices; look.ValueB= 5;
edgeColor = colors.PrimaryColor & 0xFFFFFFFFL;
// The polygon is drawn through RenderWithOffset with angle 180 about center and look.ValueB = 5.
// The other chevrons use 0, 90 and 270, so all four share one vertex layout turned by the angle.
client.GlobalData.ChartMath.RenderWithOffset(polygon, 0, look, colors, edgeColor, 180, center, 0, true, 0, 0, 0L, drawFilled, false, client, client.PaintBuffer, GlobalContext);
}

/// <summary>
/// Draws one segment from start to end as a two-point polygon on element, always into
/// client.PaintBuffer. DrawRectangleBorder and DrawSelectionFrame call it for their bevel edges
/// with element set to client.GlobalData.ChartMath, changing only colors.PrimaryColor between
/// calls.
/// </summary>
public virtual System.Boolean DrawLine(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint start, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint end, FilledColorScheme colors, ElementLook look, VisualElement element, ClientData2 client, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
// colors and look are reassigned to their __getDeepCopy results, and start and end go into the
// vertex slots as __getDeepCopy results as well. The callers reuse one colour object and one look
// object across several calls.
colors=(FilledColorScheme)colors.__getDeepCopy(GlobalContext); look=(ElementLook)look.__getDeepCopy(GlobalContext);
System.Boolean __function_result = default(System.Boolean);
PointList line=new PointList(GlobalContext); PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] vertices=PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(new System.Int32[] {2}, GlobalContext); vertices[0] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); vertices[1] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
// The line is passed to DrawPolygonEdges as a two-point polygon, with true for both flags, unlike
// the shape calls, which pass false second.
vertices[0] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)start.__getDeepCopy(GlobalContext); vertices[1] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)end.__getDeepCopy(GlobalContext); line.Count= 2; line.Points = vertices; element.DrawPolygonEdges(line, 0, look, colors, true, true, client, client.PaintBuffer, GlobalContext);
return __function_result;
}

/// <summary>
/// Draws the arrow symbol for direction 0 to 3 in the style that GetVisuMode reports at call time,
/// so the same call can produce a different shape after the style changes. drawFilled reaches the
/// shape methods unchanged.
/// </summary>
public virtual System.Boolean DrawByStateLevel(ChildSlots region, System.Boolean pressed, FilledColorScheme colors, System.Int16 direction, ClientData2 client, System.Boolean drawFilled, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext __globalcontext = (__GlobalContext) GlobalContext; region=(ChildSlots)region.__getDeepCopy(GlobalContext); colors=(FilledColorScheme)colors.__getDeepCopy(GlobalContext);
System.Boolean __function_result = default(System.Boolean);
System.Int16 style= 0;
// The style comes from Gi, so the shape set follows the active theme rather than a caller-supplied
// value.
style = __globalcontext.Visuelembase.GetVisuMode(GlobalContext);
DispatchDraw(region, pressed, colors, direction, client, style, drawFilled, GlobalContext); return __function_result;
}

/// <summary>
/// Outline-only entry. The chain is DrawByStateSimple, DrawByStateLevel, then DispatchDraw, and
/// region and colors are replaced by __getDeepCopy results at each of those three levels.
/// </summary>
public virtual System.Boolean DrawByStateSimple(ChildSlots region, System.Boolean pressed, FilledColorScheme colors, System.Int16 direction, ClientData2 client, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
region=(ChildSlots)region.__getDeepCopy(GlobalContext); colors=(FilledColorScheme)colors.__getDeepCopy(GlobalContext);
System.Boolean __function_result = default(System.Boolean);
// This variant always draws outlines only (drawFilled false).
__function_result =DrawByStateLevel(region, pressed, colors, direction, client, false, GlobalContext);return __function_result;
}

/// <summary>
/// Triangle for direction 3 of theme 8. It uses float steps of a tenth of the region size and
/// applies REAL_TO_INT only after multiplying, so each offset is rounded once: width 47 gives
/// REAL_TO_INT(14.1) = 14, where integer steps would give 3 * 4 = 12. The apex, vertex 1, sits at
/// the centre height on the larger-X side.
/// </summary>
public virtual System.Boolean DrawTriangleRight(ChildSlots region, FilledColorScheme colors, ClientData2 client, System.Boolean drawFilled, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext __globalcontext = (__GlobalContext) GlobalContext; colors=(FilledColorScheme)colors.__getDeepCopy(GlobalContext);
System.Boolean __function_result = default(System.Boolean);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint corner=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint center = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] vertices=PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(new System.Int32[] {3}, GlobalContext);
for (int slot = 0; slot < 3; slot++) { vertices[slot] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); }
PointList polygon=new PointList(GlobalContext); ElementLook look=new ElementLook(GlobalContext); System.Int16 height = 0; System.Int16 width= 0; System.Single stepY= 0.0f; System.Single stepX= 0.0f; polygon.Count= __globalcontext.Visuelembase.Constants2.TrianglePointCount;
height = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].Y - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y);
width = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].X - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X);
// The float steps are a tenth of the size, so the corners sit at ±3 and ±4 tenths. Example: width
// 50 and height 40 give X ± 15 and Y ± 16 after REAL_TO_INT.
stepX = width / 10.0f;
stepY = height / 10.0f;
center.X = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X + (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopRight)].X - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X) / 2);
center.Y = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y + (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomLeft)].Y - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y) / 2);
corner.X= (System.Int16)(center.X - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((System.Single)(stepX * 3.0)));
corner.Y= (System.Int16)(center.Y - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((System.Single)(stepY * 4.0)));
vertices[0] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= (System.Int16)(center.X + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((System.Single)(stepX * 3.0)));
corner.Y= center.Y;
vertices[1] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= (System.Int16)(center.X - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((System.Single)(stepX * 3.0)));
corner.Y= (System.Int16)(center.Y + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((System.Single)(stepY * 4.0)));
vertices[2] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
// There is no pressed parameter, so this symbol has no press offset, and it always draws into
// client.PaintBuffer.
polygon.Points = vertices; client.GlobalData.ChartMath.DrawPolygonEdges(polygon, 0, look, colors, drawFilled, false, client, client.PaintBuffer, GlobalContext);
return __function_result;
}

/// <summary>
/// Draws a status shape in the style from GetVisuMode. Styles 0, 2, 4 and 6, and any value not
/// listed below, go to RenderWithPolygon with a first flag that is true only for level 2 or more.
/// Styles 1, 3, 5 and 7 draw a shape with RenderShapeCore and then a frame, and styles 8, 9 and 10
/// draw the shape alone with their own colour rules. DrawColoredElementCore calls this method for
/// styles 3, 5, 9 and 10, and because the style is read again here, each of those lands in its own
/// branch.
/// </summary>
public virtual System.Boolean DrawStatusSymbol(ChildSlots region, System.Boolean pressed, System.Boolean vertical, System.Boolean rounded, System.Int16 level, System.Int64 primaryColor, System.Int64 secondaryColor, System.Int16 angle, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint center, System.Int16 gradientMode, System.Int16 offsetX, System.Int16 offsetY, System.Int64 edgeColor, System.Boolean forceDraw, ClientData2 client, RenderTarget target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
// region and center are reassigned to their __getDeepCopy results. The visibility test hands
// EnumerateElements clipped, another __getDeepCopy result, while the shapes are drawn from region
// itself.
__GlobalContext __globalcontext = (__GlobalContext) GlobalContext; region=(ChildSlots)region.__getDeepCopy(GlobalContext); center=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)center.__getDeepCopy(GlobalContext);
System.Boolean __function_result = default(System.Boolean);
ShapePoint bounds=new ShapePoint(GlobalContext); ChildSlots frame = new ChildSlots(GlobalContext); ElementLook edgeLook=new ElementLook(GlobalContext); FilledColorScheme edgeColors = new FilledColorScheme(GlobalContext); System.Int16 alpha = 0; System.Boolean visible=false; System.Int16 style= 0; ElementLook shapeLook = new ElementLook(GlobalContext); FilledColorScheme shapeColors= new FilledColorScheme(GlobalContext); ChildSlots clipped = new ChildSlots(GlobalContext); System.Int64 fillColor= 0;
style = __globalcontext.Visuelembase.GetVisuMode(GlobalContext);
// Even styles 0–6 all delegate to RenderWithPolygon. level 0 or 1 passes false as the first
// argument, and level 2 or more passes true.
if (style== 0 | style== 2 | style== 4 | style== 6) { if (!(level > 1)) { client.GlobalData.ChartMath.RenderWithPolygon(false, pressed, level, region, primaryColor, secondaryColor, angle, center, gradientMode, offsetX, offsetY, edgeColor, forceDraw, client, target, GlobalContext); } else { client.GlobalData.ChartMath.RenderWithPolygon(true, pressed, level, region, primaryColor, secondaryColor, angle, center, gradientMode, offsetX, offsetY, edgeColor, forceDraw, client, target, GlobalContext); } }
else { if (style== 1 | style== 3 | style== 5 | style== 7) { if (forceDraw) { visible = true; } else { clipped=(ChildSlots)region.__getDeepCopy(GlobalContext); client.GlobalData.ChartMath.EnumerateElements(clipped, GlobalContext); visible= client.GlobalData.Canvas.tj(clipped, GlobalContext); }
// Pressing derives both the shape colour and the fill with Fq(…, 192) instead of using the
// caller's colours directly.
if (visible) { bounds.X= region.Items[0].X; bounds.Y= region.Items[0].Y; bounds.Extra2= (System.Int16) (region.Items[3].Y - region.Items[0].Y); bounds.Extra1= (System.Int16) (region.Items[1].X - region.Items[0].X + 1); if (pressed) { shapeColors.SecondaryColor = __globalcontext.Visuelembase.AdjustBrightness(primaryColor, 192, GlobalContext) & 0xFFFFFFFFL; fillColor = __globalcontext.Visuelembase.AdjustBrightness(secondaryColor, 192, GlobalContext) & 0xFFFFFFFFL; } else { shapeColors.SecondaryColor = primaryColor & 0xFFFFFFFFL; fillColor = secondaryColor & 0xFFFFFFFFL; }
// The width for the edge frame drops the +1 used for the shape above, so the frame's right edge
// ends one pixel inside it.
client.GlobalData.ChartMath.RenderShapeCore(region, rounded? (System.Int16) 1 : (System.Int16) 0, shapeLook, shapeColors, fillColor, angle, center, gradientMode, true, true, offsetX, offsetY, edgeColor, client, target, GlobalContext); bounds.X= region.Items[0].X; bounds.Y= region.Items[0].Y; bounds.Extra2= (System.Int16) (region.Items[3].Y - region.Items[0].Y); bounds.Extra1= (System.Int16) (region.Items[1].X - region.Items[0].X); edgeLook.ValueA= 1; alpha= 64; edgeColors.PrimaryColor = __globalcontext.Visuelembase.AdjustBrightness(primaryColor, alpha, GlobalContext) & 0xFFFFFFFFL; __globalcontext.Visuelembase.ShapeToRectangle(bounds, frame, GlobalContext); client.GlobalData.ChartMath.DrawRegionEdges(frame, rounded? (System.Int16) 1 : (System.Int16) 0, edgeLook, edgeColors, true, client, client.PaintBuffer, GlobalContext); } }
else { if (style== 8) { if (forceDraw) { visible = true; } else { clipped=(ChildSlots)region.__getDeepCopy(GlobalContext); client.GlobalData.ChartMath.EnumerateElements(clipped, GlobalContext); visible= client.GlobalData.Canvas.tj(clipped, GlobalContext); }
// Style 8 chooses colours the same way as the frame styles. When not pressed,
// shapeColors.SecondaryColor is primaryColor and the fill is secondaryColor; when pressed, both go
// through AdjustBrightness(…, 192). shapeColors.PrimaryColor is never set in this branch.
if (visible) { bounds.X= region.Items[0].X; bounds.Y= region.Items[0].Y; bounds.Extra2= (System.Int16) (region.Items[3].Y - region.Items[0].Y); bounds.Extra1= (System.Int16) (region.Items[1].X - region.Items[0].X + 1); if (pressed) { shapeColors.SecondaryColor = __globalcontext.Visuelembase.AdjustBrightness(primaryColor, 192, GlobalContext) & 0xFFFFFFFFL; fillColor = __globalcontext.Visuelembase.AdjustBrightness(secondaryColor, 192, GlobalContext) & 0xFFFFFFFFL; } else { shapeColors.SecondaryColor = primaryColor & 0xFFFFFFFFL; fillColor = secondaryColor & 0xFFFFFFFFL; }
// The corner argument is the literal 0, so rounded does not reach RenderShapeCore in style 8, and
// no DrawRegionEdges frame follows the shape.
client.GlobalData.ChartMath.RenderShapeCore(region, 0, shapeLook, shapeColors, fillColor, angle, center, gradientMode, true, true, offsetX, offsetY, edgeColor, client, target, GlobalContext); } }
else { if (style== 9) { if (forceDraw) { visible = true; } else { clipped=(ChildSlots)region.__getDeepCopy(GlobalContext); client.GlobalData.ChartMath.EnumerateElements(clipped, GlobalContext); visible= client.GlobalData.Canvas.tj(clipped, GlobalContext); }
// Style 9 sets the shape's primary colour equal to its secondary colour, so the outline matches
// the fill tone.
if (visible) { bounds.X= region.Items[0].X; bounds.Y= region.Items[0].Y; bounds.Extra2= (System.Int16) (region.Items[3].Y - region.Items[0].Y); bounds.Extra1= (System.Int16) (region.Items[1].X - region.Items[0].X + 1); if (pressed) { shapeColors.SecondaryColor = __globalcontext.Visuelembase.AdjustBrightness(primaryColor, 192, GlobalContext) & 0xFFFFFFFFL; shapeColors.PrimaryColor = shapeColors.SecondaryColor & 0xFFFFFFFFL; fillColor = __globalcontext.Visuelembase.AdjustBrightness(secondaryColor, 192, GlobalContext) & 0xFFFFFFFFL; } else { shapeColors.SecondaryColor = primaryColor & 0xFFFFFFFFL; shapeColors.PrimaryColor = shapeColors.SecondaryColor & 0xFFFFFFFFL; fillColor = secondaryColor & 0xFFFFFFFFL; }
// Style 9 passes rounded through as corner style 1 or 0, unlike style 8, and draws no frame
// afterwards. The edgeColor parameter reaches RenderShapeCore unchanged, separately from the
// shape's own primary colour.
client.GlobalData.ChartMath.RenderShapeCore(region, rounded? (System.Int16) 1 : (System.Int16) 0, shapeLook, shapeColors, fillColor, angle, center, gradientMode, true, true, offsetX, offsetY, edgeColor, client, target, GlobalContext); } }
else { if (style== 10) { if (forceDraw) { visible = true; } else { clipped=(ChildSlots)region.__getDeepCopy(GlobalContext); client.GlobalData.ChartMath.EnumerateElements(clipped, GlobalContext); visible= client.GlobalData.Canvas.tj(clipped, GlobalContext); }
// In style 10, a press darkens only the fill. The outline always uses edgeColor, and the shape
// colour always stays primaryColor.
if (visible) { bounds.X= region.Items[0].X; bounds.Y= region.Items[0].Y; bounds.Extra2= (System.Int16) (region.Items[3].Y - region.Items[0].Y); bounds.Extra1= (System.Int16) (region.Items[1].X - region.Items[0].X + 1); if (pressed) { shapeColors.SecondaryColor = primaryColor & 0xFFFFFFFFL; fillColor = __globalcontext.Visuelembase.AdjustBrightness(secondaryColor, 192, GlobalContext) & 0xFFFFFFFFL; shapeColors.PrimaryColor = edgeColor & 0xFFFFFFFFL; } else { shapeColors.SecondaryColor = primaryColor & 0xFFFFFFFFL; shapeColors.PrimaryColor = edgeColor & 0xFFFFFFFFL; fillColor = secondaryColor & 0xFFFFFFFFL; }
// Style 10 is the only branch that writes edgeColor into shapeColors.PrimaryColor as well as
// passing it as the edge argument, so both carry the caller's edge colour.
client.GlobalData.ChartMath.RenderShapeCore(region, rounded? (System.Int16) 1 : (System.Int16) 0, shapeLook, shapeColors, fillColor, angle, center, gradientMode, true, true, offsetX, offsetY, edgeColor, client, target, GlobalContext); } }
else { if (!(level > 1)) { client.GlobalData.ChartMath.RenderWithPolygon(false, pressed, level, region, primaryColor, secondaryColor, angle, center, gradientMode, offsetX, offsetY, edgeColor, forceDraw, client, target, GlobalContext); } else { client.GlobalData.ChartMath.RenderWithPolygon(true, pressed, level, region, primaryColor, secondaryColor, angle, center, gradientMode, offsetX, offsetY, edgeColor, forceDraw, client, target, GlobalContext); } } } } } }
return __function_result;
}

/// <summary>
/// Two-tone button background reached from DrawStatusSymbolAlternate: inset false gives the flat
/// look used for style 6, and true gives the inset look for style 7. Both derive four shades from
/// one colour with AdjustBrightness: light at 168, lightest as light at 255, dark at 148 and
/// darkest as dark at 50. Both then paint the region as two halves, split across the width, or
/// across the height when vertical is set.
/// </summary>
public virtual System.Boolean DrawRectangleBorder(ChildSlots region, System.Boolean pressed, System.Boolean vertical, System.Boolean rounded, System.Int16 level, System.Int64 baseColor, System.Int16 angle, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint center, System.Int16 gradientMode, System.Int16 offsetX, System.Int16 offsetY, System.Int64 edgeColor, System.Boolean inset, System.Boolean forceDraw, ClientData2 client, RenderTarget target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
// region is reassigned to its __getDeepCopy result, and the later bevel step overwrites corner
// values of that result.
__GlobalContext __globalcontext = (__GlobalContext) GlobalContext; region=(ChildSlots)region.__getDeepCopy(GlobalContext); center=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)center.__getDeepCopy(GlobalContext);
System.Boolean __function_result = default(System.Boolean);
System.Boolean visible=false; System.Int64 shade=0;
// cornerStyle stays 0 in the flat look, because only the inset branch assigns it, so the two flat
// halves are always drawn square even when rounded is set. renderer is a separate ElementRenderer
// used only to call DrawLine.
ShapePoint bounds=new ShapePoint(GlobalContext); ChildSlots frame = new ChildSlots(GlobalContext); ElementLook look=new ElementLook(GlobalContext); FilledColorScheme fill = new FilledColorScheme(GlobalContext); System.Int16 cornerStyle = 0; System.Int64 secondary= 0; FilledColorScheme lineColors = new FilledColorScheme(GlobalContext); CounterSample sample=new CounterSample(GlobalContext); VisualElement element=null; ElementRenderer renderer = new ElementRenderer(GlobalContext); ChildSlots clipped = new ChildSlots(GlobalContext); System.Int64 lightest= 0; System.Int64 darkest= 0; System.Int64 light= 0; System.Int64 dark= 0;
// With forceDraw clear, visibility is the value Canvas.tj returns for a copy of region passed
// through EnumerateElements. The bevel step uses the same EnumerateElements adjustment again to
// take its corners.
if (forceDraw) { visible= true; } else { clipped=(ChildSlots)region.__getDeepCopy(GlobalContext); client.GlobalData.ChartMath.EnumerateElements(clipped, GlobalContext); visible= client.GlobalData.Canvas.tj(clipped, GlobalContext); }
// The flat, non-inset look proceeds in order: fill the whole region with E.apv as the primary and
// the base as the secondary colour, then paint two overlapping halves, then bevel lines. Each half
// is made 2 px wider than half the size so the two halves overlap at the seam. Example: width 40
// gives a first half of 40 / 2 + 2 = 22.
if (visible) { if (!inset) { shade = baseColor & 0xFFFFFFFFL; light = __globalcontext.Visuelembase.AdjustBrightness(shade, 168, GlobalContext) & 0xFFFFFFFFL; lightest = __globalcontext.Visuelembase.AdjustBrightness(light, 255, GlobalContext) & 0xFFFFFFFFL; dark = __globalcontext.Visuelembase.AdjustBrightness(shade, 148, GlobalContext) & 0xFFFFFFFFL; darkest = __globalcontext.Visuelembase.AdjustBrightness(dark, 50, GlobalContext) & 0xFFFFFFFFL; fill.PrimaryColor = __globalcontext.Visuelembase.Constants2.ColorArgbRed & 0xFFFFFFFFL; fill.SecondaryColor = shade & 0xFFFFFFFFL; frame=(ChildSlots)region.__getDeepCopy(GlobalContext); client.GlobalData.ChartMath.DrawRegionEdges(frame,rounded? (System.Int16) 1 : (System.Int16) 0,look,fill,true, client, client.PaintBuffer, GlobalContext); bounds.X= region.Items[0].X; bounds.Y= region.Items[0].Y; bounds.Extra2= (System.Int16) (region.Items[3].Y - region.Items[0].Y); bounds.Extra1= (System.Int16) (region.Items[1].X - region.Items[0].X); if (vertical) { bounds.Extra2=(System.Int16)(bounds.Extra2 / 2 + 2); } else { bounds.Extra1= (System.Int16) (bounds.Extra1 / 2 + 2); }
// The second half starts at X + 40 - 20 - 1 = X + 19 and is 21 wide. Because of the integer
// division, this still covers the last column of an odd width.
shade = light & 0xFFFFFFFFL; fill.SecondaryColor = lightest & 0xFFFFFFFFL; look.ValueB= 5; __globalcontext.Visuelembase.ShapeToRectangle(bounds, frame, GlobalContext); client.GlobalData.ChartMath.RenderShapeCore(frame,cornerStyle,look,fill,shade, angle, center, gradientMode, forceDraw, true, offsetX, offsetY, edgeColor, client, target, GlobalContext); bounds.X= region.Items[0].X; bounds.Y= region.Items[0].Y; bounds.Extra2= (System.Int16) (region.Items[3].Y - region.Items[0].Y); bounds.Extra1= (System.Int16) (region.Items[1].X - region.Items[0].X); if (vertical) { bounds.Y=(System.Int16)(bounds.Y+bounds.Extra2 -bounds.Extra2 / 2 - 1); bounds.Extra2=(System.Int16)(bounds.Extra2 / 2 + 1); } else { bounds.X=(System.Int16)(bounds.X+bounds.Extra1 -bounds.Extra1 / 2 - 1); bounds.Extra1=(System.Int16)(bounds.Extra1 / 2 + 1); }
// The second half uses dark as the fill secondary and darkest as the separate colour argument,
// mirroring the first half's lightest and light. In the flat look a press changes no colour and
// only suppresses the bevel lines that follow, whereas the inset look darkens shade with
// AdjustBrightness(…, 192) before deriving its shades. Both halves pass forceDraw as given, while
// the initial full-region DrawRegionEdges always uses true.
fill.SecondaryColor = dark & 0xFFFFFFFFL; secondary = darkest & 0xFFFFFFFFL; __globalcontext.Visuelembase.ShapeToRectangle(bounds, frame, GlobalContext); client.GlobalData.ChartMath.RenderShapeCore(frame,cornerStyle,look,fill,secondary, angle, center, gradientMode, forceDraw, true, offsetX, offsetY, edgeColor, client, target, GlobalContext);
// Bevel lines are drawn only when not pressed; a pressed button shows just the two halves.
// sample.ResultHigh and sample.ResultLow are used as the top-left and bottom-right line colours.
if (!pressed) { look.ValueB= 0; sample.BaseValue= shade & 0xFFFFFFFFL; sample.Update(GlobalContext); element = client.GlobalData.ChartMath; clipped=(ChildSlots)region.__getDeepCopy(GlobalContext); client.GlobalData.ChartMath.EnumerateElements(clipped, GlobalContext);
// The region corners are replaced by the clipped values from EnumerateElements, so the bevel lines
// follow the clipped outline rather than the raw region.
region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopRight)].X= clipped.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopRight)].X; region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].X= clipped.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].X; region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomLeft)].Y= clipped.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomLeft)].Y; region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].Y= clipped.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].Y; region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X= clipped.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X; region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomLeft)].X= clipped.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomLeft)].X; region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y= clipped.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y; region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopRight)].Y= clipped.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopRight)].Y;
// sample.BaseValue has been set from shade, which by this point holds light rather than baseColor,
// so ResultHigh and ResultLow come from the lightened shade. The two edges starting at the
// top-left corner, to the bottom-left and to the top-right corner, are drawn in ResultHigh.
lineColors.PrimaryColor = sample.ResultHigh & 0xFFFFFFFFL; renderer.DrawLine(region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)], region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomLeft)], lineColors, look, element, client, GlobalContext); renderer.DrawLine(region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)], region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopRight)], lineColors, look, element, client, GlobalContext);
// The outer right and bottom edges use Constants2.ColorArgbRed, the same constant that the flat
// look set as the fill primary for its first full-region frame.
lineColors.PrimaryColor = __globalcontext.Visuelembase.Constants2.ColorArgbRed & 0xFFFFFFFFL; renderer.DrawLine(region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopRight)], region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)], lineColors, look, element, client, GlobalContext); renderer.DrawLine(region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomLeft)], region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)], lineColors, look, element, client, GlobalContext);
// The inner dark bevel is pulled in by 1 px on the right and bottom corners so that it sits inside
// the outer E.apv line instead of overdrawing it.
lineColors.PrimaryColor = sample.ResultLow & 0xFFFFFFFFL; region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].X= (System.Int16)(region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].X - 1); region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopRight)].X= (System.Int16)(region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopRight)].X - 1); region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomLeft)].Y= (System.Int16)(region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomLeft)].Y - 1); region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomLeft)].X= (System.Int16)(region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomLeft)].X + 1); region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].Y= (System.Int16)(region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].Y - 1); region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopRight)].Y= (System.Int16)(region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopRight)].Y + 1);
// Only the right and bottom edges get this second, inner line in ResultLow. The top-left corner is
// never moved, so the top and left bevels stay single lines.
renderer.DrawLine(region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopRight)], region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)], lineColors, look, element, client, GlobalContext); renderer.DrawLine(region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomLeft)], region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)], lineColors, look, element, client, GlobalContext); } }
else { shade = baseColor & 0xFFFFFFFFL; if (pressed) { shade = __globalcontext.Visuelembase.AdjustBrightness(shade, 192, GlobalContext) & 0xFFFFFFFFL; }
// In the inset look the size is inclusive (+1 on both axes), and the full rectangle is drawn first
// with darkest as its secondary colour, which acts as the background of the two halves.
light = __globalcontext.Visuelembase.AdjustBrightness(shade, 168, GlobalContext) & 0xFFFFFFFFL; lightest = __globalcontext.Visuelembase.AdjustBrightness(light, 255, GlobalContext) & 0xFFFFFFFFL; dark = __globalcontext.Visuelembase.AdjustBrightness(shade, 148, GlobalContext) & 0xFFFFFFFFL; darkest = __globalcontext.Visuelembase.AdjustBrightness(dark, 50, GlobalContext) & 0xFFFFFFFFL; bounds.X= region.Items[0].X; bounds.Y= region.Items[0].Y; bounds.Extra2= (System.Int16) (region.Items[3].Y - region.Items[0].Y + 1); bounds.Extra1= (System.Int16) (region.Items[1].X - region.Items[0].X + 1); cornerStyle = rounded? (System.Int16) 1 : (System.Int16) 0; fill.SecondaryColor = lightest & 0xFFFFFFFFL; __globalcontext.Visuelembase.ShapeToRectangle(bounds, frame, GlobalContext); client.GlobalData.ChartMath.RenderShapeCore(frame,cornerStyle,look,fill,darkest, angle, center, gradientMode, forceDraw, true, offsetX, offsetY, edgeColor, client, target, GlobalContext); if (vertical) { bounds.X= (System.Int16)(bounds.X + 1); bounds.Y= (System.Int16)(bounds.Y + 1); bounds.Extra1= (System.Int16) (bounds.Extra1 - 2); bounds.Extra2= (System.Int16) (bounds.Extra2 / 2); } else { bounds.X= (System.Int16)(bounds.X + 1); bounds.Y= (System.Int16)(bounds.Y + 1); bounds.Extra1= (System.Int16) (bounds.Extra1 / 2); bounds.Extra2= (System.Int16) (bounds.Extra2 - 2); }
// The second half starts exactly at the midpoint, and both halves are inset by 1 px on the cross
// axis (Extra1 - 2 or Extra2 - 2) so that the outline drawn last stays visible.
fill.SecondaryColor = lightest & 0xFFFFFFFFL; look.ValueB= 5; __globalcontext.Visuelembase.ShapeToRectangle(bounds, frame, GlobalContext); client.GlobalData.ChartMath.RenderShapeCore(frame,cornerStyle,look,fill,light, angle, center, gradientMode, forceDraw, true, offsetX, offsetY, edgeColor, client, target, GlobalContext); bounds.X= region.Items[0].X; bounds.Y= region.Items[0].Y; bounds.Extra2= (System.Int16) (region.Items[3].Y - region.Items[0].Y + 1); bounds.Extra1= (System.Int16) (region.Items[1].X - region.Items[0].X + 1); if (vertical) { bounds.X= (System.Int16)(bounds.X + 1); bounds.Y=(System.Int16)(bounds.Y+bounds.Extra2 /2); bounds.Extra1= (System.Int16) (bounds.Extra1 - 2); bounds.Extra2= (System.Int16) (bounds.Extra2 / 2); } else { bounds.X=(System.Int16)(bounds.X+bounds.Extra1 /2); bounds.Y= (System.Int16)(bounds.Y + 1); bounds.Extra1= (System.Int16) (bounds.Extra1 / 2); bounds.Extra2= (System.Int16) (bounds.Extra2 - 2); }
// The final outline is derived with Fq(shade, 64) and drawn with look.ValueA = 1 and ValueB reset
// to 0, so the gradient setting from the halves does not carry over to the frame.
fill.SecondaryColor = dark & 0xFFFFFFFFL; __globalcontext.Visuelembase.ShapeToRectangle(bounds, frame, GlobalContext); client.GlobalData.ChartMath.RenderShapeCore(frame,cornerStyle,look,fill,darkest, angle, center, gradientMode, forceDraw, true, offsetX, offsetY, edgeColor, client, target, GlobalContext); bounds.X= region.Items[0].X; bounds.Y= region.Items[0].Y; bounds.Extra2= (System.Int16) (region.Items[3].Y - region.Items[0].Y + 1); bounds.Extra1= (System.Int16) (region.Items[1].X - region.Items[0].X + 1); look.ValueA= 1; look.ValueB= 0; fill.PrimaryColor = __globalcontext.Visuelembase.AdjustBrightness(shade, 64, GlobalContext) & 0xFFFFFFFFL; __globalcontext.Visuelembase.ShapeToRectangle(bounds, frame, GlobalContext); client.GlobalData.ChartMath.DrawRegionEdges(frame,rounded? (System.Int16) 1 : (System.Int16) 0,look,fill,true, client, client.PaintBuffer, GlobalContext); } }
return __function_result;
}

/// <summary>
/// Tail used by every pointer builder when shapeMode is not 0. It is the same geometry that
/// DrawArcWedge builds itself in shapeMode 0: a strip of constant pixel width along angle from
/// innerRadius to outerRadius. It first clears points.Count, writes four vertices, and then either
/// draws them with the caller's colors into target or, in collect mode, leaves them in points.
/// </summary>
public virtual System.Boolean DrawArcBand(PointList points, VisualElement element, RenderTarget target, ClientData2 client, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] vertices, System.Int16 radius, System.Single angle, System.Single innerRadius, System.Single outerRadius, System.Boolean collectOnly, FilledColorScheme colors, CartesianPoint origin, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
colors=(FilledColorScheme)colors.__getDeepCopy(GlobalContext); origin=(CartesianPoint)origin.__getDeepCopy(GlobalContext); System.Boolean __function_result = default(System.Boolean);
// The band half-width is the chord half of a 0.012 rad spread at the full radius. For example,
// radius 100 gives sin(0.012) * 100 ≈ 1.2 px.
System.Single innerAngle= 0.0f; System.Single outerAngle= 0.0f; System.Single halfWidth= 0.0f; System.Single spread= 0.012f; PolarVector vector=new PolarVector(GlobalContext); ElementLook look=new ElementLook(GlobalContext); halfWidth = (System.Single)((System.Single)System.Math.Sin((System.Double)spread)*radius); points.Count= 0;
// Asin needs |halfWidth/innerRadius| <= 1. An innerRadius of 0, or one smaller than halfWidth,
// gives NaN angles. Example: 1.2 / 20 = 0.06, giving ≈ 0.06 rad.
innerAngle = (System.Single)System.Math.Asin((System.Double)(halfWidth/innerRadius));
// The outer edge uses a smaller angle for the same half-width, so the band keeps a constant pixel
// width instead of widening outward like a sector.
outerAngle = (System.Single)System.Math.Asin((System.Double)(halfWidth/outerRadius));
// The corners are appended in the order inner+, outer+, outer-, inner-, so the four points form a
// non-self-intersecting quadrilateral.
vector.SetLengthAndAngle(innerRadius, (System.Single)(angle + innerAngle), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetLengthAndAngle(outerRadius, (System.Single)(angle + outerAngle), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetLengthAndAngle(outerRadius, (System.Single)(angle - outerAngle), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetLengthAndAngle(innerRadius, (System.Single)(angle - innerAngle), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
// In collect mode the four band corners stay in points, and the caller decides when and how to
// draw them.
if (collectOnly) { return __function_result; }
// The band is drawn with the caller's colors unchanged, not with the AdjustBrightness shade pairs
// that the two-pass builders use, and with a fresh ElementLook.
element.DrawPolygonEdges(points, 0, look, colors, true, false, client, target, GlobalContext);
return __function_result;
}

/// <summary>
/// Six-point chevron for direction 3 of the odd themes, the mirror of DrawHexagonFlat across the
/// vertical centre line: the apex, vertex 1, lies on the larger-X side, and the inner notch, vertex
/// 4, sits half a step back toward smaller X. Trace for a region from (0,0) to (60,60): steps of
/// 10, vertices (25,20), (35,30), (25,40), (25,35), (30,30) and (25,25).
/// </summary>
public virtual void DrawHexagonAlternate(ChildSlots region, System.Boolean pressed, FilledColorScheme colors, ClientData2 client, System.Boolean drawFilled, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext __globalcontext = (__GlobalContext) GlobalContext; colors=(FilledColorScheme)colors.__getDeepCopy(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint corner=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint center = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] vertices=PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(new System.Int32[] {6}, GlobalContext);
for (int slot = 0; slot < 6; slot++) { vertices[slot] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); }
PointList polygon=new PointList(GlobalContext); ElementLook look=new ElementLook(GlobalContext); System.Int16 height = 0; System.Int16 width= 0; System.Int16 stepY= 0; System.Int16 stepX= 0; System.Int16 index= 0; polygon.Count= 6;
height = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].Y - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y);
width = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].X - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X);
stepX = (System.Int16) (width / 6);
stepY = (System.Int16) (height / 6);
center.X = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X + (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopRight)].X - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X) / 2);
center.Y = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y + (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomLeft)].Y - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y) / 2);
corner.X= (System.Int16)(center.X - stepX / 2);
corner.Y= (System.Int16)(center.Y - stepY);
vertices[0] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
// This mirrors the odd-width correction to the right side, because the apex of this hexagon points
// the other way.
if (stepX % 2 > 0) { corner.X= (System.Int16)(center.X + stepX / 2 + 1); } else { corner.X= (System.Int16)(center.X + stepX / 2); }
corner.Y= center.Y;
vertices[1] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= (System.Int16)(center.X - stepX / 2);
corner.Y= (System.Int16)(center.Y + stepY);
vertices[2] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= vertices[2].X;
corner.Y= (System.Int16)(vertices[2].Y - stepY / 2);
vertices[3] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= (System.Int16)(vertices[1].X - stepX / 2);
corner.Y= vertices[1].Y;
vertices[4] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
// Vertex 5 takes its x from vertex 2 and its y from vertex 0, so both inner arm ends stay on the
// same vertical line as the outer corners.
corner.X= vertices[2].X;
corner.Y= (System.Int16)(vertices[0].Y + stepY / 2);
vertices[5] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
if (pressed) { index = 0; while(!(index > 5)) { vertices[index].X= (System.Int16)(vertices[index].X + 1); vertices[index].Y= (System.Int16)(vertices[index].Y + 1); ++index; } }
polygon.Points = vertices; client.GlobalData.ChartMath.DrawPolygonEdges(polygon, 0, look, colors, drawFilled, false, client, client.PaintBuffer, GlobalContext);
}

/// <summary>
/// Pointer type 5. The tail is a constant-width strip like DrawArcBand's but twice as wide, and the
/// needle is a four-point shape with two tip points spread by angle at radius and two base points
/// halfWidth from the pivot. In shapeMode 0 both parts are drawn here twice: first in
/// AdjustBrightness(…, 40) and (…, 80), then narrower in (…, 80) and colors.SecondaryColor, after
/// which points is emptied outside collect mode. Otherwise the tail comes from DrawArcBand and a
/// four-point needle is collected.
/// </summary>
public virtual System.Boolean DrawCurvedTrack(PointList points, VisualElement element, RenderTarget target, ClientData2 client, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] vertices, System.Int16 length, System.Int16 radius, System.Single angle, System.Single innerRadius, System.Single outerRadius, System.Boolean collectOnly, System.Boolean drawTail, FilledColorScheme colors, System.Int16 shapeMode, CartesianPoint origin, System.Single scale, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext __globalcontext = (__GlobalContext) GlobalContext; colors=(FilledColorScheme)colors.__getDeepCopy(GlobalContext); origin=(CartesianPoint)origin.__getDeepCopy(GlobalContext);
System.Boolean __function_result = default(System.Boolean);
// Worked numbers for radius 100: halfWidth = sin(0.024) * 100 ≈ 2.4. With innerRadius 20 and
// outerRadius 90, the tail corners lie asin(0.12) ≈ 0.120 rad and asin(0.0267) ≈ 0.0267 rad off
// the axis.
PolarVector vector=new PolarVector(GlobalContext); System.Single spread= 0.024f; System.Single halfWidth= 0.0f; System.Single innerAngle= 0.0f; System.Single outerAngle= 0.0f; FilledColorScheme shade=new FilledColorScheme(GlobalContext); ElementLook look=new ElementLook(GlobalContext); halfWidth = (System.Single)((System.Single)System.Math.Sin((System.Double)spread)*radius); shade.PrimaryColor = __globalcontext.Visuelembase.AdjustBrightness(colors.SecondaryColor, 40, GlobalContext) & 0xFFFFFFFFL; shade.SecondaryColor = __globalcontext.Visuelembase.AdjustBrightness(colors.SecondaryColor, 80, GlobalContext) & 0xFFFFFFFFL; points.Count= 0;
// The tail is a band from innerRadius to outerRadius whose pixel width comes from a 0.024 rad
// spread, twice the width used by DrawArcBand.
if (drawTail) { if (shapeMode == 0) { innerAngle = (System.Single)System.Math.Asin((System.Double)(halfWidth/innerRadius));
outerAngle = (System.Single)System.Math.Asin((System.Double)(halfWidth/outerRadius));
vector.SetLengthAndAngle(innerRadius, (System.Single)(angle + innerAngle), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetLengthAndAngle(outerRadius, (System.Single)(angle + outerAngle), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetLengthAndAngle(outerRadius, (System.Single)(angle - outerAngle), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetLengthAndAngle(innerRadius, (System.Single)(angle - innerAngle), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
// The highlight pass halves halfWidth to draw a narrower inner band over the first one.
if (!collectOnly) { element.DrawPolygonEdges(points, 0, look, shade, true, false, client, target, GlobalContext); points.Count= 0; shade.PrimaryColor = __globalcontext.Visuelembase.AdjustBrightness(colors.SecondaryColor, 80, GlobalContext) & 0xFFFFFFFFL; shade.SecondaryColor = colors.SecondaryColor & 0xFFFFFFFFL; halfWidth = (System.Single)(halfWidth/2.0); innerAngle = (System.Single)System.Math.Asin((System.Double)(halfWidth/innerRadius));
outerAngle = (System.Single)System.Math.Asin((System.Double)(halfWidth/outerRadius));
// For the highlight the halfWidth of 2.4 becomes 1.2, so with the same radii the corners move to
// about 0.060 rad at innerRadius 20 and 0.0133 rad at outerRadius 90.
vector.SetLengthAndAngle(innerRadius, (System.Single)(angle + innerAngle), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetLengthAndAngle(outerRadius, (System.Single)(angle + outerAngle), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetLengthAndAngle(outerRadius, (System.Single)(angle - outerAngle), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetLengthAndAngle(innerRadius, (System.Single)(angle - innerAngle), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
// halfWidth is doubled back here so the pointer section below scales the original half-width, not
// the halved one.
element.DrawPolygonEdges(points, 0, look, shade, true, false, client, target, GlobalContext); halfWidth = (System.Single)(halfWidth*2.0);
} } else { DrawArcBand(points, element, target, client, vertices, radius, angle, innerRadius, outerRadius, collectOnly, colors, origin, GlobalContext); } }
// Outside collect mode the tail points are discarded here whether or not a tail was drawn, so the
// needle always starts at index 0. In collect mode the needle is appended after the tail.
if (!collectOnly) { points.Count= 0; }
// From here on, spread and halfWidth are multiplied by scale, so scale shapes only the pointer,
// never the tail band above.
if (shapeMode == 0) { shade.PrimaryColor = __globalcontext.Visuelembase.AdjustBrightness(colors.SecondaryColor, 40, GlobalContext) & 0xFFFFFFFFL; shade.SecondaryColor = __globalcontext.Visuelembase.AdjustBrightness(colors.SecondaryColor, 80, GlobalContext) & 0xFFFFFFFFL; spread = (System.Single)(spread*scale);
halfWidth = (System.Single)(halfWidth*scale);
// The tip points lie sin(spread) * radius off the axis. At scale 1 that is exactly halfWidth, the
// distance of the base points from the pivot, because both come from the same 0.024 spread at the
// same radius. A scale below 1 reduces both by about the same factor.
vector.SetLengthAndAngle(radius, (System.Single)(angle + spread), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetLengthAndAngle(radius, (System.Single)(angle - spread), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
// The two base points sit a quarter turn of Imj.erj / 2 to each side of angle at distance
// halfWidth, which gives the pointer a narrow base around the pivot.
vector.SetLengthAndAngle(halfWidth, (System.Single)(angle - __globalcontext.Visuelembase.MathConstants.Pi/2.0), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetLengthAndAngle(halfWidth, (System.Single)(angle + __globalcontext.Visuelembase.MathConstants.Pi/2.0), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
// When halfWidth exceeds 1.5 px, the highlight pointer is drawn at half width and half spread.
// Below that, halving would collapse it, so the highlight keeps the full size.
if (!drawTail & collectOnly) { return __function_result; } if (!collectOnly) { element.DrawPolygonEdges(points, 0, look, shade, true, false, client, target, GlobalContext); if (halfWidth>1.5f) { halfWidth = (System.Single)(halfWidth/2.0); spread = (System.Single)(spread/2.0); }
points.Count= 0; shade.PrimaryColor = __globalcontext.Visuelembase.AdjustBrightness(colors.SecondaryColor, 80, GlobalContext) & 0xFFFFFFFFL; shade.SecondaryColor = colors.SecondaryColor & 0xFFFFFFFFL;
vector.SetLengthAndAngle(radius, (System.Single)(angle + spread), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetLengthAndAngle(radius, (System.Single)(angle - spread), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetLengthAndAngle(halfWidth, (System.Single)(angle - __globalcontext.Visuelembase.MathConstants.Pi/2.0), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetLengthAndAngle(halfWidth, (System.Single)(angle + __globalcontext.Visuelembase.MathConstants.Pi/2.0), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
element.DrawPolygonEdges(points, 0, look, shade, true, false, client, target, GlobalContext); }
// With shapeMode other than 0, the spreads are rebuilt from fresh constants (0.012 and 0.1) rather
// than from the values modified above.
if (!collectOnly) { points.Count= 0; } } else { spread = 0.012f; spread = (System.Single)(spread*scale);
// Example at scale 1: the tip points sit 0.012 rad either side of angle at radius. After spread is
// set to 0.1, the back points sit at length + 6, at angle - MathConstants.Pi + 0.1 and angle +
// MathConstants.Pi - 0.1.
vector.SetLengthAndAngle(radius, (System.Single)(angle + spread), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetLengthAndAngle(radius, (System.Single)(angle - spread), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
spread = 0.1f; spread = (System.Single)(spread*scale);
// Here the back points sit at length + 6 and are pulled back toward angle by spread, so the tail
// narrows instead of spanning a full Imj.erj on each side.
vector.SetLengthAndAngle((System.Single)(length + 6), (System.Single)(angle - __globalcontext.Visuelembase.MathConstants.Pi + spread), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetLengthAndAngle((System.Single)(length + 6), (System.Single)(angle + __globalcontext.Visuelembase.MathConstants.Pi - spread), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; } }
return __function_result;
}

/// <summary>
/// Draws a selection or focus frame around region in the style from GetVisuMode. Styles 1 and 8
/// draw one DrawRegionEdges frame with corner argument 0, and styles 9 and 10 the same with 1.
/// Every other value becomes the style-0 frame: a shrunk outline plus two nested sets of four bevel
/// lines. useDefaultColors replaces the caller's colors with fixed literal values throughout.
/// </summary>
public virtual System.Boolean DrawSelectionFrame(ChildSlots region, System.Boolean forceDraw, ClientData2 client, FilledColorScheme colors, System.Boolean useDefaultColors, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext __globalcontext = (__GlobalContext) GlobalContext; region=(ChildSlots)region.__getDeepCopy(GlobalContext); colors=(FilledColorScheme)colors.__getDeepCopy(GlobalContext);
System.Boolean __function_result = default(System.Boolean);
// element stays null until the style-0 branch sets it to ChartMath, and only that branch calls
// DrawLine, so DrawLine never receives a null element from here.
ChildSlots shrunk=new ChildSlots(GlobalContext); ElementLook look = new ElementLook(GlobalContext); ElementLook lineLook = new ElementLook(GlobalContext); FilledColorScheme frameColors = new FilledColorScheme(GlobalContext); ChildSlots edges = new ChildSlots(GlobalContext); ChildSlots offsetEdges = new ChildSlots(GlobalContext); VisualElement element = null; ElementRenderer renderer= new ElementRenderer(GlobalContext); CounterSample sample=new CounterSample(GlobalContext); System.Int64 shadowColor= 0; System.Int64 highlightColor= 0; System.Boolean fallback=false; System.Int16 style= 0;
style = __globalcontext.Visuelembase.GetVisuMode(GlobalContext);
fallback = true;
// Only styles 1, 8, 9 and 10 have a dedicated frame. Every other value, including 2–7, is drawn as
// style 0.
if (style== 1 | style== 8 | style== 9 | style== 10) { fallback = false; }
if (fallback) { style= 0; }
// Styles 1 and 8 run identical code: the same colour choice, the same look values, and the same
// DrawRegionEdges call with corner argument 0 and the caller's forceDraw.
if (style== 1) { if (useDefaultColors) { frameColors.SecondaryColor = 4294967295L; frameColors.PrimaryColor = 4278190080L; } else { frameColors.SecondaryColor = colors.SecondaryColor & 0xFFFFFFFFL; frameColors.PrimaryColor = colors.PrimaryColor & 0xFFFFFFFFL; }
look.ValueA = 0; look.ValueB = 0; look.Version = 1; client.GlobalData.ChartMath.DrawRegionEdges(region,0,look,frameColors,forceDraw, client, client.PaintBuffer, GlobalContext); } else { if (style== 8) { if (useDefaultColors) { frameColors.SecondaryColor = 4294967295L; frameColors.PrimaryColor = 4278190080L; } else { frameColors.SecondaryColor = colors.SecondaryColor & 0xFFFFFFFFL; frameColors.PrimaryColor = colors.PrimaryColor & 0xFFFFFFFFL; }
look.ValueA = 0; look.ValueB = 0; look.Version = 1; client.GlobalData.ChartMath.DrawRegionEdges(region,0,look,frameColors,forceDraw, client, client.PaintBuffer, GlobalContext); } else { if (style== 9 | style== 10) { if (useDefaultColors) { frameColors.SecondaryColor = 4294967295L; frameColors.PrimaryColor = 4278190080L; } else { frameColors.SecondaryColor = colors.SecondaryColor & 0xFFFFFFFFL; frameColors.PrimaryColor = colors.PrimaryColor & 0xFFFFFFFFL; }
// Styles 9 and 10 differ from 1 and 8 only in passing 1 instead of 0 as the second DrawRegionEdges
// argument.
look.ValueA = 0; look.ValueB = 0; look.Version = 1; client.GlobalData.ChartMath.DrawRegionEdges(region,1,look,frameColors,forceDraw, client, client.PaintBuffer, GlobalContext); } else { if (style== 0) { look.ValueA = 0; look.ValueB = 0; look.Version = 1; __globalcontext.Visuelembase.InflateRegion(region, look.Version, GlobalContext); if (useDefaultColors) { frameColors.SecondaryColor = 4294967295L; frameColors.PrimaryColor = 4278190080L; } else { frameColors.SecondaryColor = colors.SecondaryColor & 0xFFFFFFFFL; frameColors.PrimaryColor = colors.PrimaryColor & 0xFFFFFFFFL; }
// The style-0 frame is drawn on a copy shrunk by Bi(…, -1, -1). The copy is then grown back with
// Bi(…, 1, 1) before being reused.
shrunk=(ChildSlots)region.__getDeepCopy(GlobalContext); element = client.GlobalData.ChartMath; __globalcontext.Visuelembase.DeflateRegion(shrunk, 0, 0, -1, -1, GlobalContext); client.GlobalData.ChartMath.DrawRegionEdges(shrunk,0,look,frameColors,true, client, client.PaintBuffer, GlobalContext); __globalcontext.Visuelembase.DeflateRegion(shrunk, 0, 0, 1, 1, GlobalContext);
// The edges are the region moved 1 px right and down on their far sides, while the near sides keep
// the region's values. GetRegionOffset then maps them before the lines are drawn.
edges.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopRight)].X= (System.Int16)(region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopRight)].X + 1); edges.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].X= (System.Int16)(region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].X + 1); edges.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomLeft)].Y= (System.Int16)(region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomLeft)].Y + 1); edges.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].Y= (System.Int16)(region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].Y + 1); edges.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X= region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X; edges.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomLeft)].X= region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomLeft)].X; edges.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y= region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y; edges.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopRight)].Y= region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopRight)].Y;
// With caller colours, the shadow and highlight come from sample.ResultLow and ResultHigh computed
// from the caller's primary colour. With default colours, fixed E.apy, E.apx and E.apz values are
// used instead.
offsetEdges= client.GlobalData.ChartMath.GetRegionOffset(edges, GlobalContext); if (useDefaultColors) { frameColors.PrimaryColor = __globalcontext.Visuelembase.Constants2.ColorArgbGray & 0xFFFFFFFFL; } else { sample.BaseValue= frameColors.PrimaryColor & 0xFFFFFFFFL; sample.Update(GlobalContext); shadowColor = sample.ResultLow & 0xFFFFFFFFL; highlightColor = sample.ResultHigh & 0xFFFFFFFFL; frameColors.PrimaryColor = shadowColor & 0xFFFFFFFFL; }
// First set of bevel lines on the mapped corners: the top and left edges are drawn in shadowColor,
// or ColorArgbGray with default colours, then the right and bottom edges in ColorWhite in both
// cases. Before these edges were read from region, region had been passed to InflateRegion with
// look.Version 1, and the shrunk outline above was drawn with true rather than forceDraw.
renderer.DrawLine(offsetEdges.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)], offsetEdges.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomLeft)], frameColors, lineLook, element, client, GlobalContext); renderer.DrawLine(offsetEdges.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)], offsetEdges.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopRight)], frameColors, lineLook, element, client, GlobalContext); frameColors.PrimaryColor = __globalcontext.Visuelembase.Constants2.ColorWhite & 0xFFFFFFFFL; renderer.DrawLine(offsetEdges.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopRight)], offsetEdges.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)], frameColors, lineLook, element, client, GlobalContext); renderer.DrawLine(offsetEdges.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomLeft)], offsetEdges.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)], frameColors, lineLook, element, client, GlobalContext);
// The second line set is pulled 1 px inward on every corner so that it sits inside the first set
// as an inner bevel.
edges.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomLeft)].Y= (System.Int16)(edges.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomLeft)].Y - 1); edges.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomLeft)].X= (System.Int16)(edges.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomLeft)].X + 1); edges.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].Y= (System.Int16)(edges.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].Y - 1); edges.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].X= (System.Int16)(edges.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].X - 1); edges.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopRight)].Y= (System.Int16)(edges.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopRight)].Y + 1); edges.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopRight)].X= (System.Int16)(edges.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopRight)].X - 1); edges.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y= (System.Int16)(edges.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y + 1); edges.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X= (System.Int16)(edges.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X + 1);
// The inner set goes through GetRegionOffset again after the one-pixel pull-in. Its right and
// bottom edges use highlightColor, or ColorArgbSilver with default colours.
offsetEdges= client.GlobalData.ChartMath.GetRegionOffset(edges, GlobalContext); if (useDefaultColors) { frameColors.PrimaryColor = __globalcontext.Visuelembase.Constants2.ColorArgbSilver & 0xFFFFFFFFL; } else { frameColors.PrimaryColor = highlightColor & 0xFFFFFFFFL; }
// sample.BaseValue is set only on the caller-colour branch, where it holds the original primary
// colour for the last two lines.
renderer.DrawLine(offsetEdges.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopRight)], offsetEdges.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)], frameColors, lineLook, element, client, GlobalContext); renderer.DrawLine(offsetEdges.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomLeft)], offsetEdges.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)], frameColors, lineLook, element, client, GlobalContext); if (useDefaultColors) { frameColors.PrimaryColor = __globalcontext.Visuelembase.Constants2.ColorArgbDarkGray & 0xFFFFFFFFL; } else { frameColors.PrimaryColor = sample.BaseValue & 0xFFFFFFFFL; }
// The inner top and left edges are drawn last, in the caller's original primary colour or
// ColorArgbDarkGray, after the inner right and bottom edges.
renderer.DrawLine(offsetEdges.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)], offsetEdges.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopRight)], frameColors, lineLook, element, client, GlobalContext); renderer.DrawLine(offsetEdges.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)], offsetEdges.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomLeft)], frameColors, lineLook, element, client, GlobalContext); } } } }
return __function_result;
}

/// <summary>
/// Full-parameter entry to DrawColoredElementCore. flagged and cornerRadius matter only for style
/// 8, flags and fillColor only for style 10, and clipMode only for style 0.
/// </summary>
public virtual System.Boolean DrawColoredElement(ChildSlots region, System.Boolean pressed, System.Boolean vertical, System.Boolean rounded, System.Boolean forceDraw, ClientData2 client, TimeValues colorSet, System.Boolean useDefaultColors, System.Int16 flags, System.Int64 fillColor, System.Boolean flagged, System.Int16 cornerRadius, System.Int32 clipMode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
region=(ChildSlots)region.__getDeepCopy(GlobalContext); colorSet=(TimeValues)colorSet.__getDeepCopy(GlobalContext);
System.Boolean __function_result = default(System.Boolean);
// ignorePressed is always false on this path, so a press always changes the colours in styles 8, 9
// and 10.
__function_result = DrawColoredElementCore(region, pressed, vertical, rounded, forceDraw, client, colorSet, useDefaultColors, flags, fillColor, flagged, cornerRadius, clipMode, false, GlobalContext);return __function_result;
}

/// <summary>
/// Same as DrawColoredElement with the style-8 and style-0 extras fixed. The chain replaces region
/// and colorSet with __getDeepCopy results at each level before DrawColoredElementCore does so
/// again.
/// </summary>
public virtual System.Boolean DrawWithDefaultColors(ChildSlots region, System.Boolean pressed, System.Boolean vertical, System.Boolean rounded, System.Boolean forceDraw, ClientData2 client, TimeValues colorSet, System.Boolean useDefaultColors, System.Int16 flags, System.Int64 fillColor, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
region=(ChildSlots)region.__getDeepCopy(GlobalContext); colorSet=(TimeValues)colorSet.__getDeepCopy(GlobalContext);
System.Boolean __function_result = default(System.Boolean);
// This variant passes a corner radius of -1, flagged as false and clip mode 0.
__function_result = DrawColoredElement(region, pressed, vertical, rounded, forceDraw, client, colorSet, useDefaultColors, flags, fillColor, false, (System.Int16)(-1), 0, GlobalContext);return __function_result;
}

/// <summary>
/// Chevron for direction 1 of theme 10, drawn through RenderWithOffset with angle 90. The apex,
/// vertex 0, is at the centre, the arms reach vertices 1 and 5 at center.Y - halfHeight, and the
/// inner notch is vertex 3. The centre is horizontally mid-region and 30 % of the height toward
/// smaller Y from the bottom-left corner.
/// </summary>
public virtual void DrawTriangleSide(ChildSlots region, FilledColorScheme colors, ClientData2 client, System.Boolean drawFilled, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext __globalcontext = (__GlobalContext) GlobalContext; colors=(FilledColorScheme)colors.__getDeepCopy(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint corner=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint center = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] vertices=PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(new System.Int32[] {6}, GlobalContext);
for (int slot = 0; slot < 6; slot++) { vertices[slot] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); }
PointList polygon=new PointList(GlobalContext); ElementLook look=new ElementLook(GlobalContext); System.Int16 height = 0; System.Int16 width= 0; System.Int64 edgeColor= 0; System.Int16 halfWidth= 0; System.Int16 halfHeight= 0; System.Boolean tallerByOne=false; System.Boolean tallerByTwo=false; polygon.Count= 6;
height = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].Y - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y);
width = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].X - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X);
// center.X here is the top-left X plus half the width measured to the bottom-right corner, not the
// top-left to top-right midpoint used by the integer-step symbols.
center.X = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X + width / 2);
// The centre sits 30 % of the height up from the E.apu corner.
center.Y = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomLeft)].Y - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((System.Single)(height * 0.3f)));
halfWidth = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((System.Single)(width * 0.35f));
halfHeight = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((System.Single)(height * 0.35f));
// The taller-by flags are set when the half-height exceeds the half-width by at least 1 or 2 px.
// They add 1 px corrections so the chevron's slopes stay even.
if (!(halfHeight - halfWidth < 1)) { tallerByOne=true; if (!(halfHeight - halfWidth < 2)) { tallerByTwo=true; } }
// Trace for a region from (0,0) to (40,40): center (20,28), halfWidth and halfHeight 14, and no
// corrections, giving vertex 0 (20,28), vertex 5 (34,14), vertex 1 (6,14), vertex 2 (12,14),
// vertex 3 (20,22) and vertex 4 (28,14). A region 40 wide and 46 high makes halfHeight 16, two
// more than halfWidth, so both flags are set: vertex 0 moves 1 toward smaller Y, vertex 3,
// measured from the moved vertex 0, gets +1 on Y, and vertex 5 gets +1 on X.
corner.X=center.X;
corner.Y=center.Y;
if (tallerByTwo) { corner.Y= (System.Int16)(corner.Y - 1); }
vertices[0] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= (System.Int16)(center.X + halfWidth);
if (tallerByOne) { corner.X= (System.Int16)(corner.X + 1); }
corner.Y= (System.Int16)(center.Y - halfHeight);
vertices[5] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= (System.Int16)(center.X - halfWidth);
corner.Y= (System.Int16)(center.Y - halfHeight);
vertices[1] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= (System.Int16)(vertices[1].X + width / 6);
corner.Y= vertices[1].Y;
vertices[2] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= center.X;
corner.Y= (System.Int16)(vertices[0].Y - height / 6);
if (tallerByTwo) { corner.Y= (System.Int16)(corner.Y + 1); }
vertices[3] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= (System.Int16)(vertices[5].X - width / 6);
corner.Y= vertices[5].Y;
vertices[4] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
polygon.Points = vertices; look.ValueB= 5;
edgeColor = colors.PrimaryColor & 0xFFFFFFFFL;
// Angle 90 turns this chevron relative to DrawDiamondLeft, which uses 0 with the same layout.
client.GlobalData.ChartMath.RenderWithOffset(polygon, 0, look, colors, edgeColor, 90, center, 0, true, 0, 0, 0L, drawFilled, false, client, client.PaintBuffer, GlobalContext);
}

/// <summary>
/// Draws a button or lamp background in the style from GetVisuMode. Style 0 and any style outside 0
/// to 10 hand a three-colour set to ChartMath; style 1 paints a two-tone lamp here; styles 2 and 4
/// call RenderWithPolygon; styles 3, 5, 9 and 10 call DrawStatusSymbol; styles 6 and 7 call
/// DrawStatusSymbolAlternate; style 8 calls RenderFlaggedCore. With useDefaultColors the colours
/// come from Style.GetColor lookups or literals, otherwise from the StartTicks, CurrentTicks and
/// DurationTicks fields of colorSet, used as colours.
/// </summary>
public virtual System.Boolean DrawColoredElementCore(ChildSlots region, System.Boolean pressed, System.Boolean vertical, System.Boolean rounded, System.Boolean forceDraw, ClientData2 client, TimeValues colorSet, System.Boolean useDefaultColors, System.Int16 flags, System.Int64 fillColor, System.Boolean flagged, System.Int16 cornerRadius, System.Int32 clipMode, System.Boolean ignorePressed, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
region=(ChildSlots)region.__getDeepCopy(GlobalContext); colorSet=(TimeValues)colorSet.__getDeepCopy(GlobalContext);
System.Boolean __function_result = default(System.Boolean);
// center is a fresh VisuPoint that no branch assigns, so every callee receives the same unset
// point. angle is set per branch: 90 when vertical, otherwise 0, or 180 in style 10.
ShapePoint bounds=new ShapePoint(GlobalContext); ChildSlots frame = new ChildSlots(GlobalContext); ElementLook look=new ElementLook(GlobalContext); FilledColorScheme fill = new FilledColorScheme(GlobalContext); System.Int64 baseColor= 0; System.Int16 alpha= 0; TimeValues defaults=new TimeValues(GlobalContext); System.Boolean visible=false; System.Int16 style= 0; System.Int64 secondary= 0; PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint center = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); System.Int16 angle= 0; ChildSlots clipped = new ChildSlots(GlobalContext); System.Int64 edgeColor= 0;
style = __globalcontext.Visuelembase.GetVisuMode(GlobalContext);
// Style 0 and the fallback at the end use the same three fixed default colours. When the caller
// supplies colours, all three are taken from colorSet.
if (style== 0) { if (useDefaultColors) { defaults.StartTicks = 4292137160L; defaults.CurrentTicks = 4293585124L; defaults.DurationTicks = 4283189046L; } else { defaults.StartTicks = colorSet.StartTicks & 0xFFFFFFFFL; defaults.CurrentTicks = colorSet.CurrentTicks & 0xFFFFFFFFL; defaults.DurationTicks = colorSet.DurationTicks & 0xFFFFFFFFL; }
// Style 0 passes level 2, the caller's pressed and clipMode, and the colour set to
// RenderWithClipping. No visibility check is made here; forceDraw is passed on instead.
client.GlobalData.ChartMath.RenderWithClipping(false, pressed, 2, region, forceDraw, client, client.PaintBuffer, clipMode, defaults, GlobalContext); } else { if (style== 1) { if (forceDraw) { visible = true; } else { clipped=(ChildSlots)region.__getDeepCopy(GlobalContext); client.GlobalData.ChartMath.EnumerateElements(clipped, GlobalContext); visible= client.GlobalData.Canvas.tj(clipped, GlobalContext); }
// The style-1 base colour comes from the ElementControlColor style key when useDefaultColors is
// set, and from colorSet.StartTicks otherwise. The lamp draws nothing when neither forceDraw nor
// Canvas.tj allows it.
if (visible) { if (useDefaultColors) { baseColor = __globalcontext.Visuelembase.Commands.Style.GetColor(__globalcontext.Visuelembase.StyleKeys.ElementControlColor.GetString(), 4292137160L, null, GlobalContext) & 0xFFFFFFFFL; } else { baseColor = colorSet.StartTicks & 0xFFFFFFFFL; }
// The lamp rectangle is inclusive, so a region from (0,0) to (39,19) gives bounds of 40 by 20. A
// press darkens baseColor with AdjustBrightness(…, 192) here, and the full-frame fill below
// applies 192 again to that darkened value, while the lit half and the outline derive from the
// darkened base once.
bounds.X= region.Items[0].X; bounds.Y= region.Items[0].Y; bounds.Extra2= (System.Int16) (region.Items[3].Y - region.Items[0].Y + 1); bounds.Extra1= (System.Int16) (region.Items[1].X - region.Items[0].X + 1); if (pressed) { baseColor = __globalcontext.Visuelembase.AdjustBrightness(baseColor, 192, GlobalContext) & 0xFFFFFFFFL; }
// The two-tone lamp proceeds in order: paint the whole frame with Fq(base, 192), paint the lit
// half 2 px inside it, then draw the outline with Fq(base, 64). Example: height 21 vertical gives
// a lit half of 21 / 2 - 2 = 8 px starting at Y + 10.
alpha = 192; fill.SecondaryColor = __globalcontext.Visuelembase.AdjustBrightness(baseColor, alpha, GlobalContext) & 0xFFFFFFFFL; fill.PrimaryColor = __globalcontext.Visuelembase.AdjustBrightness(baseColor, alpha, GlobalContext) & 0xFFFFFFFFL; __globalcontext.Visuelembase.ShapeToRectangle(bounds, frame, GlobalContext); client.GlobalData.ChartMath.DrawRegionEdges(frame,rounded? (System.Int16) 1 : (System.Int16) 0,look,fill,true, client, client.PaintBuffer, GlobalContext); if (vertical) { bounds.Y=(System.Int16)(bounds.Y + bounds.Extra2 / 2); bounds.X=(System.Int16)(bounds.X + 2); bounds.Extra1= (System.Int16) (bounds.Extra1 - 4); bounds.Extra2=(System.Int16)(bounds.Extra2 / 2 - 2); } else { bounds.X=(System.Int16)(bounds.X + bounds.Extra1 / 2); bounds.Y= (System.Int16)(bounds.Y + 2); bounds.Extra2= (System.Int16) (bounds.Extra2 - 4); bounds.Extra1=(System.Int16)(bounds.Extra1 / 2 - 2); }
// The lit half reuses bounds after the halving step; bounds is then rebuilt from region for the
// outline. look.ValueA is set to 1 only for that final DrawRegionEdges.
fill.SecondaryColor = baseColor & 0xFFFFFFFFL; fill.PrimaryColor = baseColor & 0xFFFFFFFFL; __globalcontext.Visuelembase.ShapeToRectangle(bounds, frame, GlobalContext); client.GlobalData.ChartMath.DrawRegionEdges(frame,rounded? (System.Int16) 1 : (System.Int16) 0,look,fill,true, client, client.PaintBuffer, GlobalContext); look.ValueA= 1; bounds.X= region.Items[0].X; bounds.Y= region.Items[0].Y; bounds.Extra2= (System.Int16) (region.Items[3].Y - region.Items[0].Y + 1); bounds.Extra1= (System.Int16) (region.Items[1].X - region.Items[0].X + 1); alpha = 64; fill.PrimaryColor = __globalcontext.Visuelembase.AdjustBrightness(baseColor, alpha, GlobalContext) & 0xFFFFFFFFL; __globalcontext.Visuelembase.ShapeToRectangle(bounds, frame, GlobalContext); client.GlobalData.ChartMath.DrawRegionEdges(frame,rounded? (System.Int16) 1 : (System.Int16) 0,look,fill,true, client, client.PaintBuffer, GlobalContext); } }
else { if (style== 2) { if (useDefaultColors) { baseColor = __globalcontext.Visuelembase.Commands.Style.GetColor(__globalcontext.Visuelembase.StyleKeys.ElementControlColor.GetString(), 4292137160L, null, GlobalContext) & 0xFFFFFFFFL; } else { baseColor = colorSet.StartTicks & 0xFFFFFFFFL; }
secondary = __globalcontext.Visuelembase.AdjustBrightness(baseColor, 220, GlobalContext) & 0xFFFFFFFFL; if (vertical) { angle = 90; } else { angle = 0; }
// secondary is AdjustBrightness(baseColor, 220), and style 2 passes it first and baseColor second
// with gradient mode 0. Style 4 swaps the pair and uses gradient mode 2. Both pass baseColor as
// the edge colour argument as well.
client.GlobalData.ChartMath.RenderWithPolygon(false, pressed, 1, region, secondary, baseColor, angle, center, 0, 0, 0, baseColor, forceDraw, client, client.PaintBuffer, GlobalContext); }
else { if (style== 3) { if (useDefaultColors) { baseColor = __globalcontext.Visuelembase.Commands.Style.GetColor(__globalcontext.Visuelembase.StyleKeys.ElementControlColor.GetString(), 4292137160L, null, GlobalContext) & 0xFFFFFFFFL; } else { baseColor = colorSet.StartTicks & 0xFFFFFFFFL; }
secondary = __globalcontext.Visuelembase.AdjustBrightness(baseColor, 220, GlobalContext) & 0xFFFFFFFFL; if (vertical) { angle = 90; } else { angle = 0; }
// Style 3 goes to DrawStatusSymbol with level 1; that method reads the style again and so takes
// its frame branch for style 3. The colour pair is in the same order as in style 2.
DrawStatusSymbol(region, pressed, vertical, rounded, 1, secondary, baseColor, angle, center, 0, 0, 0, baseColor, forceDraw, client, client.PaintBuffer, GlobalContext); }
else { if (style== 4) { if (useDefaultColors) { baseColor = __globalcontext.Visuelembase.Commands.Style.GetColor(__globalcontext.Visuelembase.StyleKeys.ElementControlColor.GetString(), 4292137160L, null, GlobalContext) & 0xFFFFFFFFL; } else { baseColor = colorSet.StartTicks & 0xFFFFFFFFL; }
secondary = __globalcontext.Visuelembase.AdjustBrightness(baseColor, 220, GlobalContext) & 0xFFFFFFFFL; if (vertical) { angle = 90; } else { angle = 0; }
client.GlobalData.ChartMath.RenderWithPolygon(false, pressed, 1, region, baseColor, secondary, angle, center, 2, 0, 0, baseColor, forceDraw, client, client.PaintBuffer, GlobalContext); }
else { if (style== 5) { if (useDefaultColors) { baseColor = __globalcontext.Visuelembase.Commands.Style.GetColor(__globalcontext.Visuelembase.StyleKeys.ElementControlColor.GetString(), 4292137160L, null, GlobalContext) & 0xFFFFFFFFL; } else { baseColor = colorSet.StartTicks & 0xFFFFFFFFL; }
secondary = __globalcontext.Visuelembase.AdjustBrightness(baseColor, 220, GlobalContext) & 0xFFFFFFFFL; if (vertical) { angle = 90; } else { angle = 0; }
// Style 5 is style 3 with the colour pair swapped and gradient mode 2, the same relation that
// style 4 has to style 2.
DrawStatusSymbol(region, pressed, vertical, rounded, 1, baseColor, secondary, angle, center, 2, 0, 0, baseColor, forceDraw, client, client.PaintBuffer, GlobalContext); }
else { if (style== 6) { if (useDefaultColors) { baseColor = __globalcontext.Visuelembase.Commands.Style.GetColor(__globalcontext.Visuelembase.StyleKeys.ElementControlColor.GetString(), 4292137160L, null, GlobalContext) & 0xFFFFFFFFL; } else { baseColor = colorSet.StartTicks & 0xFFFFFFFFL; }
if (vertical) { angle = 90; } else { angle = 0; }
// Style 6 skips the 220 shade. DrawStatusSymbolAlternate reads the style again, sees 6, and draws
// the flat DrawRectangleBorder look from baseColor alone.
DrawStatusSymbolAlternate(region, pressed, vertical, false, 1, baseColor, angle, center, 0, 0, 0, baseColor, forceDraw, client, client.PaintBuffer, GlobalContext); }
else { if (style== 7) { if (useDefaultColors) { baseColor = __globalcontext.Visuelembase.Commands.Style.GetColor(__globalcontext.Visuelembase.StyleKeys.ElementControlColor.GetString(), 4292137160L, null, GlobalContext) & 0xFFFFFFFFL; } else { baseColor = colorSet.StartTicks & 0xFFFFFFFFL; }
if (vertical) { angle = 90; } else { angle = 0; }
// Styles 6 and 7 both go to DrawStatusSymbolAlternate. Style 6 always passes rounded as false,
// while style 7 passes the caller's rounded flag through.
DrawStatusSymbolAlternate(region, pressed, vertical, rounded, 1, baseColor, angle, center, 0, 0, 0, baseColor, forceDraw, client, client.PaintBuffer, GlobalContext); }
else { if (style== 8) { if (forceDraw) { visible = true; } else { clipped=(ChildSlots)region.__getDeepCopy(GlobalContext); client.GlobalData.ChartMath.EnumerateElements(clipped, GlobalContext); visible= client.GlobalData.Canvas.tj(clipped, GlobalContext); }
// In style 8 with caller colours, ignorePressed keeps StartTicks even while pressed. Without it, a
// press switches the colour to DurationTicks.
if (visible) { if (useDefaultColors) { if (!pressed) { baseColor = __globalcontext.Visuelembase.Commands.Style.GetColor(__globalcontext.Visuelembase.StyleKeys.ElementControlColor.GetString(), 4278252543L, null, GlobalContext) & 0xFFFFFFFFL; } else { baseColor = __globalcontext.Visuelembase.Commands.Style.GetColor(__globalcontext.Visuelembase.StyleKeys.ElementControlBrightColor.GetString(), 4290690750L, null, GlobalContext) & 0xFFFFFFFFL; } } else { if (!pressed | ignorePressed) { baseColor = colorSet.StartTicks & 0xFFFFFFFFL; } else { baseColor = colorSet.DurationTicks & 0xFFFFFFFFL; } }
// A rounded style-8 element uses a single colour. A square one gets a distinct primary colour,
// either from Fq(base, 60) or from colorSet.CurrentTicks.
bounds.X= region.Items[0].X; bounds.Y= region.Items[0].Y; bounds.Extra2= (System.Int16) (region.Items[3].Y - region.Items[0].Y + 1); bounds.Extra1= (System.Int16) (region.Items[1].X - region.Items[0].X + 1); fill.SecondaryColor = baseColor & 0xFFFFFFFFL; if (rounded) { fill.PrimaryColor = baseColor & 0xFFFFFFFFL; } else { if (useDefaultColors) { fill.PrimaryColor = __globalcontext.Visuelembase.AdjustBrightness(baseColor, 60, GlobalContext) & 0xFFFFFFFFL; } else { fill.PrimaryColor = colorSet.CurrentTicks & 0xFFFFFFFFL; } }
// flagged is passed on as 0 or 1, and cornerRadius is used for both corner arguments.
// DrawColoredElement passes -1 here when called through DrawWithDefaultColors.
__globalcontext.Visuelembase.ShapeToRectangle(bounds, frame, GlobalContext); client.GlobalData.ChartMath.RenderFlaggedCore(frame,flagged? (System.Int16) 1 : (System.Int16) 0,look,fill,true, client, client.PaintBuffer, true, cornerRadius, cornerRadius, GlobalContext); } }
else { if (style== 9) { if (useDefaultColors) { baseColor = __globalcontext.Visuelembase.Commands.Style.GetColor(__globalcontext.Visuelembase.StyleKeys.ElementControlColor.GetString(), 4288256409L, null, GlobalContext) & 0xFFFFFFFFL; secondary = __globalcontext.Visuelembase.Commands.Style.GetColor(__globalcontext.Visuelembase.StyleKeys.ElementControlColorBright.GetString(), 4293322470L, null, GlobalContext) & 0xFFFFFFFFL; if (pressed) { baseColor = __globalcontext.Visuelembase.Commands.Style.GetColor(__globalcontext.Visuelembase.StyleKeys.ElementButtonPressedColor.GetString(), 4291611852L, null, GlobalContext) & 0xFFFFFFFFL; secondary = __globalcontext.Visuelembase.Commands.Style.GetColor(__globalcontext.Visuelembase.StyleKeys.ElementButtonPressedColorBright.GetString(), 4294967295L, null, GlobalContext) & 0xFFFFFFFFL; pressed= false; } } else { if (pressed & !ignorePressed) { baseColor = __globalcontext.Visuelembase.Commands.Style.GetColor(__globalcontext.Visuelembase.StyleKeys.ElementButtonPressedColor.GetString(), 4291611852L, null, GlobalContext) & 0xFFFFFFFFL; secondary = __globalcontext.Visuelembase.Commands.Style.GetColor(__globalcontext.Visuelembase.StyleKeys.ElementButtonPressedColorBright.GetString(), 4294967295L, null, GlobalContext) & 0xFFFFFFFFL; pressed= false; } else { baseColor = colorSet.StartTicks & 0xFFFFFFFFL; secondary = colorSet.CurrentTicks & 0xFFFFFFFFL; } }
// In style 9 a press has already been turned into the pressed palette with pressed cleared, so
// DrawStatusSymbol does not darken those colours again with AdjustBrightness(…, 192). With caller
// colours and ignorePressed set, pressed stays true, and DrawStatusSymbol then darkens StartTicks
// and CurrentTicks instead.
if (vertical) { angle = 90; } else { angle = 0; }
// Style 9 passes baseColor as both the shape colour and the edge argument, with gradient mode 2
// and level 1.
DrawStatusSymbol(region, pressed, vertical, rounded, 1, baseColor, secondary, angle, center, 2, 0, 0, baseColor, forceDraw, client, client.PaintBuffer, GlobalContext); }
else { if (style== 10) { if (forceDraw) { visible = true; } else { clipped=(ChildSlots)region.__getDeepCopy(GlobalContext); client.GlobalData.ChartMath.EnumerateElements(clipped, GlobalContext); visible= client.GlobalData.Canvas.tj(clipped, GlobalContext); }
// Bit 0 of flags adds an outer frame. The inner symbol is then drawn inside that frame after
// Bi(frame, 5, 5, 5, 5), so without the bit it fills the whole frame.
if (visible) { if ((flags & 1) == 1) { if (useDefaultColors) { fill.SecondaryColor = __globalcontext.Visuelembase.Commands.Style.GetColor(__globalcontext.Visuelembase.StyleKeys.ElementButtonBackgroundFillColor.GetString(), 4294967295L, null, GlobalContext) & 0xFFFFFFFFL; fill.PrimaryColor = __globalcontext.Visuelembase.Commands.Style.GetColor(__globalcontext.Visuelembase.StyleKeys.ElementButtonFrameColor.GetString(), 4288256409L, null, GlobalContext) & 0xFFFFFFFFL; } else { fill.SecondaryColor = fillColor & 0xFFFFFFFFL; fill.PrimaryColor = colorSet.DurationTicks & 0xFFFFFFFFL; } }
// The height here omits the +1 used by the width, matching the bounds DrawStatusSymbol builds for
// style 10.
bounds.X= region.Items[0].X; bounds.Y= region.Items[0].Y; bounds.Extra2= (System.Int16) (region.Items[3].Y - region.Items[0].Y); bounds.Extra1= (System.Int16) (region.Items[1].X - region.Items[0].X + 1); __globalcontext.Visuelembase.ShapeToRectangle(bounds, frame, GlobalContext); if ((flags & 1) == 1) { client.GlobalData.ChartMath.DrawRegionEdges(frame,rounded? (System.Int16) 1 : (System.Int16) 0,look,fill,forceDraw, client, client.PaintBuffer, GlobalContext); } if ((flags & 1) == 1) { __globalcontext.Visuelembase.DeflateRegion(frame, 5, 5, 5, 5, GlobalContext); }
// As in style 9, a press swaps palettes and clears pressed. With caller colours, the edge always
// comes from colorSet.DurationTicks, pressed or not.
if (useDefaultColors) { baseColor = __globalcontext.Visuelembase.Commands.Style.GetColor(__globalcontext.Visuelembase.StyleKeys.ElementControlColor.GetString(), 4291611852L, null, GlobalContext) & 0xFFFFFFFFL; secondary = __globalcontext.Visuelembase.Commands.Style.GetColor(__globalcontext.Visuelembase.StyleKeys.ElementControlColorBright.GetString(), 4294967295L, null, GlobalContext) & 0xFFFFFFFFL; edgeColor = __globalcontext.Visuelembase.Commands.Style.GetColor(__globalcontext.Visuelembase.StyleKeys.ElementButtonFrameColor.GetString(), 4288256409L, null, GlobalContext) & 0xFFFFFFFFL; if (pressed) { baseColor = __globalcontext.Visuelembase.Commands.Style.GetColor(__globalcontext.Visuelembase.StyleKeys.ElementButtonPressedColor.GetString(), 4288256409L, null, GlobalContext) & 0xFFFFFFFFL; secondary = __globalcontext.Visuelembase.Commands.Style.GetColor(__globalcontext.Visuelembase.StyleKeys.ElementButtonPressedColorBright.GetString(), 4291611852L, null, GlobalContext) & 0xFFFFFFFFL; pressed= false; } } else { edgeColor = colorSet.DurationTicks & 0xFFFFFFFFL; if (pressed & !ignorePressed) { baseColor = __globalcontext.Visuelembase.Commands.Style.GetColor(__globalcontext.Visuelembase.StyleKeys.ElementButtonPressedColor.GetString(), 4288256409L, null, GlobalContext) & 0xFFFFFFFFL; secondary = __globalcontext.Visuelembase.Commands.Style.GetColor(__globalcontext.Visuelembase.StyleKeys.ElementButtonPressedColorBright.GetString(), 4291611852L, null, GlobalContext) & 0xFFFFFFFFL; pressed= false; } else { baseColor = colorSet.StartTicks & 0xFFFFFFFFL; secondary = colorSet.CurrentTicks & 0xFFFFFFFFL; } }
// A horizontal style-10 symbol uses angle 180 rather than the 0 used by the other styles, which
// reverses its gradient direction.
if (vertical) { angle = 90; } else { angle = 180; }
// Here secondary and base are passed in reversed positions compared with style 9.
DrawStatusSymbol(frame, pressed, vertical, rounded, 1, secondary, baseColor, angle, center, 0, 0, 0, edgeColor, forceDraw, client, client.PaintBuffer, GlobalContext); } }
else { if (useDefaultColors) { defaults.StartTicks = 4292137160L; defaults.CurrentTicks = 4293585124L; defaults.DurationTicks = 4283189046L; } else { defaults.StartTicks = colorSet.StartTicks & 0xFFFFFFFFL; defaults.CurrentTicks = colorSet.CurrentTicks & 0xFFFFFFFFL; defaults.DurationTicks = colorSet.DurationTicks & 0xFFFFFFFFL; }
// Styles 11 and up fall back to DrawStyledRegion with the style-0 colour set, not to
// RenderWithClipping.
client.GlobalData.ChartMath.DrawStyledRegion(false, pressed, 2, region, forceDraw, client, client.PaintBuffer, defaults, GlobalContext); } } } } } } } } } } }
return __function_result;
}

/// <summary>
/// Builds and draws one gauge pointer. The pointer length is derived from size, vertices becomes
/// the backing array of points, and pointerType 0 to 5 selects the builder. Outside collect mode
/// the points the builder leaves behind are then drawn with colors, followed by the connector rings
/// when drawConnectors is set. The builders that draw their own two passes, types 4 and 5 in
/// shapeMode 0, leave an empty list behind.
/// </summary>
public virtual void DrawByMode(PointList points, VisualElement element, RenderTarget target, ClientData2 client, System.Boolean collectOnly, System.Int16 radius, System.Int16 baseLength, System.Int16 size, CartesianPoint origin, System.Single angle, System.Boolean drawTail, System.Single innerRadius, System.Single outerRadius, ChildSlots outerRegion, ChildSlots innerRegion, FilledColorScheme colors, FilledColorScheme connectorColors, System.Boolean drawConnectors, System.Int16 pointerType, System.Int16 shapeMode, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] vertices, System.Single scale, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
// origin, both regions and both colour schemes are reassigned to their __getDeepCopy results.
// points and vertices are used as given, because the builders write into them and collect mode
// hands them back to the caller.
__GlobalContext __globalcontext = (__GlobalContext) GlobalContext; origin=(CartesianPoint)origin.__getDeepCopy(GlobalContext); outerRegion=(ChildSlots)outerRegion.__getDeepCopy(GlobalContext); innerRegion=(ChildSlots)innerRegion.__getDeepCopy(GlobalContext); colors=(FilledColorScheme)colors.__getDeepCopy(GlobalContext); connectorColors=(FilledColorScheme)connectorColors.__getDeepCopy(GlobalContext);
System.Int16 length= 0;
// Pointer length is 2.5 % of size, truncated by DINT_TO_INT. For example, size 400 gives 400 *
// 0.025 = 10, and size 39 gives 0.975, which truncates to 0.
ElementLook look=new ElementLook(GlobalContext); System.Single factor= 0.025f; length = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT((System.Int32)(size*factor));
// Every pointer builder appends into this shared vertices array through points, so the array must
// be large enough for the largest shape (six points for DrawArcPointer).
points.Points= vertices;
// pointerType selects the builder. A value outside 0..5 builds nothing but still reaches the final
// draw, using whatever points.Count the call left behind.
if (pointerType== 0) { DrawArcPointer(points, element, target, client, vertices, length, baseLength, radius, angle, innerRadius, outerRadius, collectOnly, drawTail, colors, shapeMode, origin, scale, GlobalContext); }
else if (pointerType== 1) { DrawSplitArc(points, element, target, client, vertices, length, radius, angle, innerRadius, outerRadius, collectOnly, drawTail, colors, shapeMode, origin, scale, GlobalContext); }
else if (pointerType== 2) { DrawArcArrow(points, element, target, client, vertices, length, baseLength, radius, angle, innerRadius, outerRadius, collectOnly, drawTail, colors, shapeMode, origin, scale, GlobalContext); }
else if (pointerType== 3) { DrawArcWedge(points, element, target, client, vertices, length, radius, angle, innerRadius, outerRadius, collectOnly, drawTail, colors, shapeMode, origin, scale, GlobalContext); }
else if (pointerType== 4) { DrawArcSegments(points, element, target, client, vertices, length, baseLength, radius, angle, innerRadius, outerRadius, collectOnly, drawTail, colors, shapeMode, origin, scale, GlobalContext); }
else if (pointerType== 5) { DrawCurvedTrack(points, element, target, client, vertices, length, radius, angle, innerRadius, outerRadius, collectOnly, drawTail, colors, shapeMode, origin, scale, GlobalContext); }
// The final polygon is drawn only when target is a different object from Visuelembase.Constants2.NullObject; this
// is a reference comparison, not a value comparison. With collectOnly set, nothing is drawn here
// and the collected vertices stay in points for the caller.
if (!collectOnly) { if (!(__globalcontext.Visuelembase.Constants2.NullObject == (object)target)) { element.DrawPolygonEdges(points, 0, look, colors, true, false, client, target, GlobalContext); }
// Connectors are drawn only outside collect mode and without the NullObject test that guards the
// pointer draw, so they go to target even when the pointer draw was skipped.
if (drawConnectors) { DrawConnectors(element, target, client, connectorColors, pointerType, shapeMode, outerRegion, innerRegion, GlobalContext); } }
}

/// <summary>
/// Pointer type 2: an optional tail quadrilateral reaching the full outerRadius at ±0.07 rad, drawn
/// once in colors, and an arrow needle. In shapeMode 0 the arrow has five points: two side points
/// at length - 1, two shoulder points whose distance along the axis is baseLength, and the tip at
/// radius. Otherwise it is a three-point triangle from length to radius. The needle is never drawn
/// here; DrawByMode draws it.
/// </summary>
public virtual System.Boolean DrawArcArrow(PointList points, VisualElement element, RenderTarget target, ClientData2 client, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] vertices, System.Int16 length, System.Int16 baseLength, System.Int16 radius, System.Single angle, System.Single innerRadius, System.Single outerRadius, System.Boolean collectOnly, System.Boolean drawTail, FilledColorScheme colors, System.Int16 shapeMode, CartesianPoint origin, System.Single scale, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext __globalcontext = (__GlobalContext) GlobalContext; colors=(FilledColorScheme)colors.__getDeepCopy(GlobalContext); origin=(CartesianPoint)origin.__getDeepCopy(GlobalContext);
System.Boolean __function_result = default(System.Boolean);
// tipAngle is derived from length and baseLength only in shapeMode 0; in other shapeModes it is a
// fixed multiple of scale. points starts empty.
PolarVector vector=new PolarVector(GlobalContext); System.Single tipAngle= 0.0f; ElementLook look=new ElementLook(GlobalContext); points.Count= 0;
if (drawTail) { if (shapeMode == 0) {
vector.SetAngle(angle, GlobalContext); vector.SetLength(innerRadius, GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetAngle((System.Single)(angle + 0.07f), GlobalContext); vector.SetLength(outerRadius, GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetAngle((System.Single)(angle - 0.07f), GlobalContext); vector.SetLength(outerRadius, GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetAngle(angle, GlobalContext); vector.SetLength(innerRadius, GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
// The tail is drawn once in the caller's colors, whereas DrawArcSegments shades its tail and draws
// it twice.
if (!collectOnly) { element.DrawPolygonEdges(points, 0, look, colors, true, false, client, target, GlobalContext); } } else { DrawArcBand(points, element, target, client, vertices, radius, angle, innerRadius, outerRadius, collectOnly, colors, origin, GlobalContext); } }
if (!collectOnly) { points.Count= 0; }
// The tip half-angle is atan((length - 1) / baseLength). For example, length 11 and baseLength 20
// give atan(0.5) ≈ 0.464 rad before scaling. A baseLength of 0 makes the quotient infinite, giving
// π/2, and the 1 / cos below then becomes very large.
if (shapeMode == 0) { tipAngle = (System.Single)System.Math.Atan((System.Double)((System.Single)(length - 1) / (System.Single)baseLength));
// Example continued: length 11 and baseLength 20 at scale 1 give tipAngle ≈ 0.4636. The shoulder
// distance 20 / cos(0.4636) ≈ 22.36 then lies 20 along the axis and 10 across it, the same 10 as
// length - 1.
tipAngle = (System.Single)(tipAngle*scale);
// The five points run shoulder, side, tip, side, shoulder, which keeps the outline ordered around
// the arrow.
vector.SetLengthAndAngle((System.Single)(length - 1), (System.Single)(angle + __globalcontext.Visuelembase.MathConstants.Pi / 2.0 * scale), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
// The length is divided by cos(tipAngle) so that the shoulder point lies at distance baseLength
// along the pointer axis, not along the slanted edge.
vector.SetLengthAndAngle((System.Single)(baseLength / (System.Single)System.Math.Cos((System.Double)tipAngle)), (System.Single)(angle + tipAngle), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetLengthAndAngle((System.Single)radius, angle, GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetLengthAndAngle((System.Single)(baseLength / (System.Single)System.Math.Cos((System.Double)tipAngle)), (System.Single)(angle - tipAngle), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
// With shapeMode other than 0, a fixed half-angle of 1.8 * scale rad is used, and the arrow is
// three points: two at length and the tip at radius.
vector.SetLengthAndAngle((System.Single)(length - 1), (System.Single)(angle - __globalcontext.Visuelembase.MathConstants.Pi / 2.0 * scale), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; } } else { tipAngle = (System.Single)(1.8f*scale);
// Example: scale 0.5 gives a half-angle of 0.9 rad, so the two base points sit at length, 0.9 rad
// either side of angle.
vector.SetLengthAndAngle((System.Single)length, (System.Single)(angle - tipAngle), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetLengthAndAngle((System.Single)length, (System.Single)(angle + tipAngle), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetLengthAndAngle((System.Single)radius, angle, GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; } }
return __function_result;
}

/// <summary>
/// Pointer type 1: a tail from innerRadius to 97 % of outerRadius at ±0.03 rad, the same geometry
/// as DrawArcSegments' first tail pass but drawn once in colors, and a needle. The needle is a
/// three-point triangle in shapeMode 0 and a four-point quadrilateral otherwise, and it is left in
/// points for DrawByMode.
/// </summary>
public virtual System.Boolean DrawSplitArc(PointList points, VisualElement element, RenderTarget target, ClientData2 client, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] vertices, System.Int16 length, System.Int16 radius, System.Single angle, System.Single innerRadius, System.Single outerRadius, System.Boolean collectOnly, System.Boolean drawTail, FilledColorScheme colors, System.Int16 shapeMode, CartesianPoint origin, System.Single scale, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext __globalcontext = (__GlobalContext) GlobalContext; colors=(FilledColorScheme)colors.__getDeepCopy(GlobalContext); origin=(CartesianPoint)origin.__getDeepCopy(GlobalContext);
System.Boolean __function_result = default(System.Boolean);
PolarVector vector=new PolarVector(GlobalContext); System.Single spread= 0.012f; ElementLook look=new ElementLook(GlobalContext); points.Count= 0;
if (drawTail) { if (shapeMode == 0) {
vector.SetAngle(angle, GlobalContext); vector.SetLength(innerRadius, GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetAngle((System.Single)(angle + 0.03f), GlobalContext); vector.SetLength((System.Single)(outerRadius*0.97f), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetAngle((System.Single)(angle - 0.03f), GlobalContext); vector.SetLength((System.Single)(outerRadius*0.97f), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetAngle(angle, GlobalContext); vector.SetLength(innerRadius, GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
if (!collectOnly) { element.DrawPolygonEdges(points, 0, look, colors, true, false, client, target, GlobalContext); } } else { DrawArcBand(points, element, target, client, vertices, radius, angle, innerRadius, outerRadius, collectOnly, colors, origin, GlobalContext); } }
if (!collectOnly) { points.Count= 0; }
if (shapeMode == 0) {
// In shapeMode 0 the base points sit at length - 1, half of MathConstants.Pi times scale either
// side of angle, and the tip sits at radius. Example: size 400 in DrawByMode gives length 10, so
// the base points are 9 units from origin.
vector.SetLengthAndAngle((System.Single)(length - 1), (System.Single)(angle - __globalcontext.Visuelembase.MathConstants.Pi / 2.0 * scale), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetLengthAndAngle((System.Single)(length - 1), (System.Single)(angle + __globalcontext.Visuelembase.MathConstants.Pi / 2.0 * scale), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
// Here the spread is multiplied by scale twice, so the tip narrows faster than linearly as scale
// drops. For example, scale 0.5 gives 0.012 * 0.25 = 0.003 rad.
vector.SetLengthAndAngle((System.Single)radius, angle, GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; } } else { spread = (System.Single)(spread*scale*scale);
vector.SetLengthAndAngle(radius, (System.Single)(angle + spread), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetLengthAndAngle(radius, (System.Single)(angle - spread), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
// The back points use their own 0.15 rad spread, scaled only once.
spread = 0.15f; spread = (System.Single)(spread*scale);
vector.SetLengthAndAngle(length, (System.Single)(angle - spread), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetLengthAndAngle(length, (System.Single)(angle + spread), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; } }
return __function_result;
}

public virtual void DrawTriangleDown(ChildSlots region, FilledColorScheme colors, ClientData2 client, System.Boolean drawFilled, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext __globalcontext = (__GlobalContext) GlobalContext; colors=(FilledColorScheme)colors.__getDeepCopy(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint corner=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint center = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] vertices=PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(new System.Int32[] {3}, GlobalContext);
for (int slot = 0; slot < 3; slot++) { vertices[slot] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); }
PointList polygon=new PointList(GlobalContext); ElementLook look=new ElementLook(GlobalContext); System.Int16 height = 0; System.Int16 width= 0; System.Single stepY= 0.0f; System.Single stepX= 0.0f; polygon.Count= __globalcontext.Visuelembase.Constants2.TrianglePointCount;
height = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].Y - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y);
width = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].X - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X);
stepX = width / 10.0f;
stepY = height / 10.0f;
center.X = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X + (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopRight)].X - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X) / 2);
center.Y = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y + (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomLeft)].Y - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y) / 2);
// The same tenth-based layout, flipped so the tip points up from a base 3 tenths below the centre.
corner.X= (System.Int16)(center.X + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((System.Single)(stepX * 4.0)));
corner.Y= (System.Int16)(center.Y + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((System.Single)(stepY * 3.0)));
vertices[0] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= (System.Int16)(center.X - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((System.Single)(stepX * 4.0)));
corner.Y= (System.Int16)(center.Y + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((System.Single)(stepY * 3.0)));
vertices[1] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= center.X;
corner.Y= (System.Int16)(center.Y - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((System.Single)(stepY * 3.0)));
vertices[2] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
polygon.Points = vertices; client.GlobalData.ChartMath.DrawPolygonEdges(polygon, 0, look, colors, drawFilled, false, client, client.PaintBuffer, GlobalContext);
}

/// <summary>
/// Chevron for direction 3 of theme 10, drawn through RenderWithOffset with angle 0. Its apex,
/// vertex 1, sits 30 % of the width in from the top-right corner at mid-height, and the arms extend
/// halfWidth toward smaller X. Trace for a region from (0,0) to (40,40): center (28,20), halfWidth
/// and halfHeight 14, giving vertex 1 (28,20), vertex 0 (14,6), vertex 2 (14,34), vertex 3 (14,28),
/// vertex 4 (22,20) and vertex 5 (14,12).
/// </summary>
public virtual void DrawDiamondLeft(ChildSlots region, FilledColorScheme colors, ClientData2 client, System.Boolean drawFilled, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext __globalcontext = (__GlobalContext) GlobalContext; colors=(FilledColorScheme)colors.__getDeepCopy(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint corner=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint center = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] vertices=PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(new System.Int32[] {6}, GlobalContext);
for (int slot = 0; slot < 6; slot++) { vertices[slot] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); }
PointList polygon=new PointList(GlobalContext); ElementLook look=new ElementLook(GlobalContext); System.Int16 height = 0; System.Int16 width= 0; System.Int64 edgeColor= 0; System.Int16 halfWidth= 0; System.Int16 halfHeight= 0; System.Boolean widerByOne=false; polygon.Count= 6;
height = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].Y - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y);
width = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].X - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X);
// The layout mirrors DrawHexagonOutline: the centre is 30 % in from the E.aps side, and the arms
// point left.
center.X = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopRight)].X - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((System.Single)(width * 0.3f)));
center.Y = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopRight)].Y + height / 2);
halfWidth = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((System.Single)(width * 0.35f));
halfHeight = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((System.Single)(height * 0.35f));
// The widerByOne shift moves vertex 1 one unit toward smaller X, the mirror of the +1 in
// DrawHexagonOutline, and vertex 4, measured from vertex 1, moves with it.
if (halfWidth - halfHeight == 1) { widerByOne=true; }
corner.X=center.X;
corner.Y=center.Y;
if (widerByOne) { corner.X= (System.Int16)(corner.X - 1); }
vertices[1] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= (System.Int16)(center.X - halfWidth);
corner.Y= (System.Int16)(center.Y - halfHeight);
vertices[0] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= (System.Int16)(center.X - halfWidth);
corner.Y= (System.Int16)(center.Y + halfHeight);
vertices[2] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= vertices[2].X;
corner.Y= (System.Int16)(vertices[2].Y - height / 6);
vertices[3] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= (System.Int16)(vertices[1].X - width / 6);
corner.Y= center.Y;
vertices[4] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= vertices[0].X;
corner.Y= (System.Int16)(vertices[0].Y + height / 6);
vertices[5] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
polygon.Points = vertices; look.ValueB= 5;
edgeColor = colors.PrimaryColor & 0xFFFFFFFFL;
client.GlobalData.ChartMath.RenderWithOffset(polygon, 0, look, colors, edgeColor, 0, center, 0, true, 0, 0, 0L, drawFilled, false, client, client.PaintBuffer, GlobalContext);
}

/// <summary>
/// Six-point chevron for direction 0 of the odd themes, the vertical mirror of DrawHexagonTilted:
/// every Y offset changes sign, so the outer V meets at vertex 1, half a step toward smaller Y from
/// the centre. Trace for a region from (0,0) to (50,50): steps of 10, vertices (35,30), (25,20),
/// (15,30), (20,30), (25,25) and (30,30).
/// </summary>
public virtual void DrawHexagonSkewed(ChildSlots region, System.Boolean pressed, FilledColorScheme colors, ClientData2 client, System.Boolean drawFilled, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext __globalcontext = (__GlobalContext) GlobalContext; colors=(FilledColorScheme)colors.__getDeepCopy(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint corner=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint center = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] vertices=PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(new System.Int32[] {6}, GlobalContext);
for (int slot = 0; slot < 6; slot++) { vertices[slot] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); }
PointList polygon=new PointList(GlobalContext); ElementLook look=new ElementLook(GlobalContext); System.Int16 height = 0; System.Int16 width= 0; System.Int16 stepY= 0; System.Int16 stepX= 0; System.Int16 index= 0; polygon.Count= 6;
height = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].Y - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y);
width = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].X - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X);
// The steps are truncated fifths as in DrawHexagonTilted, so the two symbols have equal size for
// the same region and differ only in the sign of each Y offset.
stepX = (System.Int16) (width / 5);
stepY = (System.Int16) (height / 5);
center.X = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X + (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopRight)].X - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X) / 2);
center.Y = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y + (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomLeft)].Y - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y) / 2);
corner.X= (System.Int16)(center.X + stepX);
corner.Y= (System.Int16)(center.Y + stepY / 2);
vertices[0] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= center.X;
corner.Y= (System.Int16)(center.Y - stepY / 2);
vertices[1] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= (System.Int16)(center.X - stepX);
corner.Y= (System.Int16)(center.Y + stepY / 2);
vertices[2] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= (System.Int16)(vertices[2].X + stepX / 2);
corner.Y= vertices[2].Y;
vertices[3] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= vertices[1].X;
corner.Y= (System.Int16)(vertices[1].Y + stepY / 2);
vertices[4] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= (System.Int16)(vertices[0].X - stepX / 2);
corner.Y= vertices[0].Y;
vertices[5] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
// The press offset adds 1 to X and Y of all six vertices, as in the other six-point symbols;
// DispatchDraw passes pressed through unchanged for the odd themes.
if (pressed) { index = 0; while(!(index > 5)) { vertices[index].X= (System.Int16)(vertices[index].X + 1); vertices[index].Y= (System.Int16)(vertices[index].Y + 1); ++index; } }
polygon.Points = vertices; client.GlobalData.ChartMath.DrawPolygonEdges(polygon, 0, look, colors, drawFilled, false, client, client.PaintBuffer, GlobalContext);
}

/// <summary>
/// Entry reached from DrawColoredElementCore for styles 6 and 7. Because it reads GetVisuMode
/// again, those calls arrive in the matching branch: style 6 in the flat look and style 7 in the
/// inset look of DrawRectangleBorder. All other arguments pass through unchanged, apart from region
/// and center, which are replaced by their __getDeepCopy results.
/// </summary>
public virtual System.Boolean DrawStatusSymbolAlternate(ChildSlots region, System.Boolean pressed, System.Boolean vertical, System.Boolean rounded, System.Int16 level, System.Int64 baseColor, System.Int16 angle, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint center, System.Int16 gradientMode, System.Int16 offsetX, System.Int16 offsetY, System.Int64 edgeColor, System.Boolean forceDraw, ClientData2 client, RenderTarget target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext __globalcontext = (__GlobalContext) GlobalContext; region=(ChildSlots)region.__getDeepCopy(GlobalContext); center=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)center.__getDeepCopy(GlobalContext);
System.Boolean __function_result = default(System.Boolean);
System.Int16 style= 0;
style = __globalcontext.Visuelembase.GetVisuMode(GlobalContext);
// Only styles 6 and 7 draw anything here: 6 gives the flat look and 7 the inset look. Every other
// style returns without drawing.
if (style== 6) { DrawRectangleBorder(region, pressed, vertical, rounded, level, baseColor, angle, center, gradientMode, offsetX, offsetY, edgeColor, false, forceDraw, client, target, GlobalContext); } else { if (style== 7) { DrawRectangleBorder(region, pressed, vertical, rounded, level, baseColor, angle, center, gradientMode, offsetX, offsetY, edgeColor, true, forceDraw, client, target, GlobalContext); } }
return __function_result;
}

/// <summary>
/// Pointer type 0: a tail quadrilateral to outerRadius at ±0.07 rad, drawn once in colors, and a
/// needle. In shapeMode 0 the needle is a six-point outline: a point on the axis at baseLength, two
/// shoulders 0.12 * scale rad off the axis, the tip at radius, the axis point again, and finally
/// the pivot written directly into the array. Otherwise it is a four-point arrowhead around the
/// tip. The needle is left in points for DrawByMode.
/// </summary>
public virtual System.Boolean DrawArcPointer(PointList points, VisualElement element, RenderTarget target, ClientData2 client, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] vertices, System.Int16 length, System.Int16 baseLength, System.Int16 radius, System.Single angle, System.Single innerRadius, System.Single outerRadius, System.Boolean collectOnly, System.Boolean drawTail, FilledColorScheme colors, System.Int16 shapeMode, CartesianPoint origin, System.Single scale, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
colors=(FilledColorScheme)colors.__getDeepCopy(GlobalContext); origin=(CartesianPoint)origin.__getDeepCopy(GlobalContext);
System.Boolean __function_result = default(System.Boolean);
// tip is a scratch point for the pivot vertex. spread starts at 0.5; the shapeMode 0 branch
// overwrites it, and the other branch multiplies it by scale.
PolarVector vector=new PolarVector(GlobalContext); PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint tip = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); System.Single spread= 0.5f; ElementLook look=new ElementLook(GlobalContext); System.Single pointerSpread= 0.12f; points.Count= 0;
if (drawTail) { if (shapeMode == 0) {
vector.SetAngle(angle, GlobalContext); vector.SetLength(innerRadius, GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetAngle((System.Single)(angle + 0.07f), GlobalContext); vector.SetLength(outerRadius, GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetAngle((System.Single)(angle - 0.07f), GlobalContext); vector.SetLength(outerRadius, GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetAngle(angle, GlobalContext); vector.SetLength(innerRadius, GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
if (!collectOnly) { element.DrawPolygonEdges(points, 0, look, colors, true, false, client, target, GlobalContext); } } else { DrawArcBand(points, element, target, client, vertices, radius, angle, innerRadius, outerRadius, collectOnly, colors, origin, GlobalContext); } }
if (!collectOnly) { points.Count= 0; }
if (shapeMode == 0) {
vector.SetLengthAndAngle((System.Single)baseLength, angle, GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
// The pointer half-angle is 0.12 rad times scale. The shoulder points below are divided by
// cos(spread) so that they project onto baseLength along the axis.
spread = (System.Single)(pointerSpread*scale);
vector.SetLengthAndAngle((System.Single)(baseLength / (System.Single)System.Math.Cos((System.Double)spread)), (System.Single)(angle + spread), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
// Example at scale 1 and baseLength 20: spread is 0.12 rad, and the shoulder distance 20 /
// cos(0.12) ≈ 20.14 lies 20 along the axis and about 2.41 across it.
vector.SetLengthAndAngle((System.Single)radius, angle, GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetLengthAndAngle((System.Single)(baseLength / (System.Single)System.Math.Cos((System.Double)spread)), (System.Single)(angle - spread), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
// Returning to the axis point at baseLength before the pivot means the outline reaches the tip and
// comes back to the same base point. The closing edge from the pivot to the first vertex then runs
// along that same stem.
vector.SetLengthAndAngle((System.Single)baseLength, angle, GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
// The last vertex is the pivot itself, origin rounded to integers, so the filled pointer closes
// back through the centre.
tip.X = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((System.Single)origin.GetX(GlobalContext));
tip.Y = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((System.Single)origin.GetY(GlobalContext));
// This vertex is written straight into the array instead of through AppendTo. It needs
// vertices.Length > points.Count, otherwise an IndexOutOfRangeException is thrown. After the five
// appends above, points.Count is normally 5, so the array must hold at least 6 entries.
vertices[points.Count] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)tip.__getDeepCopy(GlobalContext);
// With shapeMode other than 0, spread still holds its initial 0.5, so the back points sit 0.5 *
// scale rad off the axis at length + 6.
points.Count = (System.Int16)(points.Count + 1); } else { spread = (System.Single)(spread*scale);
// Example at scale 1: spread is 0.5 rad, so the back points are at length + 6, 0.5 rad either side
// of angle, the tip is at radius, and the notch is on the axis at length. The order back-, tip,
// back+, notch goes around the outline without crossing.
vector.SetLengthAndAngle((System.Single)(length + 6), (System.Single)(angle - spread), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetLengthAndAngle((System.Single)radius, angle, GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetLengthAndAngle((System.Single)(length + 6), (System.Single)(angle + spread), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetLengthAndAngle((System.Single)length, angle, GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; } }
return __function_result;
}

/// <summary>
/// Draws the rings around the pointer pivot from outerRegion and innerRegion with DrawRegionEdges,
/// corner argument 2, on element and target. What is drawn depends on shapeMode and pointerType.
/// DrawByMode calls this method only outside collect mode.
/// </summary>
public virtual System.Boolean DrawConnectors(VisualElement element, RenderTarget target, ClientData2 client, FilledColorScheme colors, System.Int16 pointerType, System.Int16 shapeMode, ChildSlots outerRegion, ChildSlots innerRegion, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext __globalcontext = (__GlobalContext) GlobalContext; colors=(FilledColorScheme)colors.__getDeepCopy(GlobalContext); outerRegion=(ChildSlots)outerRegion.__getDeepCopy(GlobalContext); innerRegion=(ChildSlots)innerRegion.__getDeepCopy(GlobalContext);
System.Boolean __function_result = default(System.Boolean);
FilledColorScheme lineColors = new FilledColorScheme(GlobalContext); ElementLook look = new ElementLook(GlobalContext);
// look.ValueA stays 0 for every ring except pointer type 1 outside shapeMode 0, which sets ValueA
// 1 and Version 3 before its single outer ring. Outside shapeMode 0 the rings use the caller's
// colours unchanged: types 0 and 2 draw the inner region, types 1, 3, 4 and 5 the outer, and any
// other type draws nothing.
look.ValueA= 0;
// In shapeMode 0, the segment and track pointers (4 and 5) get two tinted rings. All other pointer
// types get one ring in a fixed colour and the secondary colour, on the inner region only.
if (shapeMode == 0) { if (pointerType == 4 | pointerType == 5) { lineColors=(FilledColorScheme)colors.__getDeepCopy(GlobalContext); lineColors.PrimaryColor = __globalcontext.Visuelembase.AdjustBrightness(colors.SecondaryColor, 32, GlobalContext) & 0xFFFFFFFFL; lineColors.SecondaryColor = __globalcontext.Visuelembase.AdjustBrightness(colors.SecondaryColor, 64, GlobalContext) & 0xFFFFFFFFL; element.DrawRegionEdges(innerRegion, 2, look, lineColors, true, client, target, GlobalContext); lineColors.PrimaryColor = __globalcontext.Visuelembase.AdjustBrightness(colors.SecondaryColor, 64, GlobalContext) & 0xFFFFFFFFL; lineColors.SecondaryColor = colors.SecondaryColor & 0xFFFFFFFFL; element.DrawRegionEdges(outerRegion, 2, look, lineColors, true, client, target, GlobalContext); }
else { lineColors.PrimaryColor = 4278190080L; lineColors.SecondaryColor = colors.SecondaryColor & 0xFFFFFFFFL; element.DrawRegionEdges(innerRegion, 2, look, lineColors, true, client, target, GlobalContext); } }
else { lineColors=(FilledColorScheme)colors.__getDeepCopy(GlobalContext); if (pointerType == 0 || pointerType == 2) { element.DrawRegionEdges(innerRegion, 2, look, lineColors, true, client, target, GlobalContext); } else if (pointerType == 1) { look.ValueA= 1; look.Version= 3; element.DrawRegionEdges(outerRegion, 2, look, lineColors, true, client, target, GlobalContext); } else if (pointerType == 3 || pointerType == 4 || pointerType == 5) { element.DrawRegionEdges(outerRegion, 2, look, lineColors, true, client, target, GlobalContext); } }
return __function_result;
}

/// <summary>
/// Shortest entry to the background chain, which runs through DrawWithDefaultColors and
/// DrawColoredElement into DrawColoredElementCore. The false it gets back is not kept; this method
/// returns its own default false.
/// </summary>
public virtual System.Boolean DrawWithDefaultColorsSimple(ChildSlots region, System.Boolean pressed, System.Boolean vertical, System.Boolean rounded, System.Boolean forceDraw, ClientData2 client, TimeValues colorSet, System.Boolean useDefaultColors, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
region=(ChildSlots)region.__getDeepCopy(GlobalContext); colorSet=(TimeValues)colorSet.__getDeepCopy(GlobalContext);
System.Boolean __function_result = default(System.Boolean);
// This variant passes flags 0, which skips the style-10 outer frame, and fill colour 0.
DrawWithDefaultColors(region, pressed, vertical, rounded, forceDraw, client, colorSet, useDefaultColors, 0, 0L, GlobalContext);
return __function_result;
}

/// <summary>
/// Refresh has no effect.
/// </summary>
public virtual void Refresh(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
}

/// <summary>
/// Triangle for direction 3 of the even themes and theme 9, made of the first three vertices of
/// DrawHexagonAlternate: the apex, vertex 1, lies at the centre height on the larger-X side, and
/// the base is half a step toward smaller X. Trace for a region from (0,0) to (60,60): (25,20),
/// (35,30) and (25,40). A width of 66 gives stepX 11, which is odd, so the apex moves from center.X
/// + 5 to center.X + 6.
/// </summary>
public virtual System.Boolean DrawTriangleLeft(ChildSlots region, System.Boolean pressed, FilledColorScheme colors, ClientData2 client, System.Boolean drawFilled, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext __globalcontext = (__GlobalContext) GlobalContext; colors=(FilledColorScheme)colors.__getDeepCopy(GlobalContext);
System.Boolean __function_result = default(System.Boolean);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint corner=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint center = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] vertices=PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(new System.Int32[] {3}, GlobalContext);
for (int slot = 0; slot < 3; slot++) { vertices[slot] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); }
PointList polygon=new PointList(GlobalContext); ElementLook look=new ElementLook(GlobalContext); System.Int16 height = 0; System.Int16 width= 0; System.Int16 stepY= 0; System.Int16 stepX= 0; System.Int16 index= 0; polygon.Count= __globalcontext.Visuelembase.Constants2.TrianglePointCount;
height = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].Y - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y);
width = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].X - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X);
stepX = (System.Int16) (width / 6);
stepY = (System.Int16) (height / 6);
center.X = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X + (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopRight)].X - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X) / 2);
center.Y = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y + (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomLeft)].Y - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y) / 2);
corner.X= (System.Int16)(center.X - stepX / 2);
corner.Y= (System.Int16)(center.Y - stepY);
vertices[0] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
// This is the odd-width correction for a left-pointing triangle. The extra pixel goes to the
// right-hand apex.
if (stepX % 2 > 0) { corner.X= (System.Int16)(center.X + stepX / 2 + 1); } else { corner.X= (System.Int16)(center.X + stepX / 2); }
corner.Y= center.Y;
vertices[1] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= (System.Int16)(center.X - stepX / 2);
corner.Y= (System.Int16)(center.Y + stepY);
vertices[2] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
if (pressed) { index = 0; while(!(index > 2)) { vertices[index].X= (System.Int16)(vertices[index].X + 1); vertices[index].Y= (System.Int16)(vertices[index].Y + 1); ++index; } }
polygon.Points = vertices; client.GlobalData.ChartMath.DrawPolygonEdges(polygon, 0, look, colors, drawFilled, false, client, client.PaintBuffer, GlobalContext);
return __function_result;
}

/// <summary>
/// Chevron for direction 0 of theme 10, drawn through RenderWithOffset with angle 270. The apex,
/// vertex 1, is horizontally mid-region and 30 % of the height toward larger Y from the top-left
/// corner, and the arms reach halfHeight further toward larger Y. Trace for a region from (0,0) to
/// (40,40): center (20,12), halfWidth and halfHeight 14, giving vertex 1 (20,12), vertex 0 (34,26),
/// vertex 2 (6,26), vertex 3 (12,26), vertex 4 (20,18) and vertex 5 (28,26).
/// </summary>
public virtual void DrawDiamondRight(ChildSlots region, FilledColorScheme colors, ClientData2 client, System.Boolean drawFilled, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext __globalcontext = (__GlobalContext) GlobalContext; colors=(FilledColorScheme)colors.__getDeepCopy(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint corner=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint center = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] vertices=PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(new System.Int32[] {6}, GlobalContext);
for (int slot = 0; slot < 6; slot++) { vertices[slot] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); }
PointList polygon=new PointList(GlobalContext); ElementLook look=new ElementLook(GlobalContext); System.Int16 height = 0; System.Int16 width= 0; System.Int64 edgeColor= 0; System.Int16 halfWidth= 0; System.Int16 halfHeight= 0; System.Boolean tallerByOne=false; System.Boolean tallerByTwo=false; polygon.Count= 6;
height = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].Y - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y);
width = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].X - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X);
// As in DrawTriangleSide, center.X uses half the width measured to the bottom-right corner.
center.X = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X + width / 2);
// The centre sits 30 % of the height down from the top, and the arms point down. The taller-by
// corrections from DrawTriangleSide are mirrored.
center.Y = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((System.Single)(height * 0.3f)));
halfWidth = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((System.Single)(width * 0.35f));
halfHeight = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((System.Single)(height * 0.35f));
// When halfHeight is two or more above halfWidth, vertex 1 moves 1 toward larger Y, and vertex 4,
// measured from it, is moved 1 back. When it is one or more above, vertex 5 gets +1 on X. Example:
// width 40 and height 46 give halfHeight 16 against 14, so all three corrections apply.
if (!(halfHeight - halfWidth < 1)) { tallerByOne=true; if (!(halfHeight - halfWidth < 2)) { tallerByTwo=true; } }
corner.X=center.X;
corner.Y=center.Y;
if (tallerByTwo) { corner.Y= (System.Int16)(corner.Y + 1); }
vertices[1] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= (System.Int16)(center.X + halfWidth);
corner.Y= (System.Int16)(center.Y + halfHeight);
vertices[0] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= (System.Int16)(center.X - halfWidth);
corner.Y= (System.Int16)(center.Y + halfHeight);
vertices[2] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= (System.Int16)(vertices[2].X + width / 6);
corner.Y= vertices[0].Y;
vertices[3] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= center.X;
corner.Y= (System.Int16)(vertices[1].Y + height / 6);
if (tallerByTwo) { corner.Y= (System.Int16)(corner.Y - 1); }
vertices[4] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= (System.Int16)(vertices[0].X - width / 6);
corner.Y= vertices[0].Y;
if (tallerByOne) { corner.X= (System.Int16)(corner.X + 1); }
vertices[5] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
polygon.Points = vertices; look.ValueB= 5;
edgeColor = colors.PrimaryColor & 0xFFFFFFFFL;
// Angle 270 completes the set of chevron rotations (0, 90, 180, 270).
client.GlobalData.ChartMath.RenderWithOffset(polygon, 0, look, colors, edgeColor, 270, center, 0, true, 0, 0, 0L, drawFilled, false, client, client.PaintBuffer, GlobalContext);
}

/// <summary>
/// Maps a theme and a direction 0 to 3 onto one symbol method. The even themes, theme 9 and unknown
/// values use the integer-step triangles; themes 1, 3, 5 and 7 use the six-point chevrons; theme 10
/// uses the RenderWithOffset chevrons; theme 8 uses the float-step triangles. Themes 8 and 10 call
/// methods that take no pressed argument, so a press shows no offset there.
/// </summary>
public virtual System.Boolean DispatchDraw(ChildSlots region, System.Boolean pressed, FilledColorScheme colors, System.Int16 direction, ClientData2 client, System.Int16 style, System.Boolean drawFilled, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
region=(ChildSlots)region.__getDeepCopy(GlobalContext); colors=(FilledColorScheme)colors.__getDeepCopy(GlobalContext);
System.Boolean __function_result = default(System.Boolean);
// Theme 9 reuses the even-theme triangle set but never shows the pressed offset.
System.Int16 theme= 0; theme = style; if (theme == 0 || theme == 2 || theme == 4 || theme == 6 || theme == 9) { if (theme == 9) { pressed= false; }
// A direction outside 0..3 draws nothing. An unknown theme value falls back to the same triangle
// set as themes 0, 2, 4 and 6, with the pressed state kept.
if (direction== 0) { DrawTriangleUpTilted(region, pressed, colors, client, drawFilled, GlobalContext); } else { if (direction== 1) { DrawTriangleRightTilted(region, pressed, colors, client, drawFilled, GlobalContext); } else { if (direction== 2) { DrawTriangleUp(region, pressed, colors, client, drawFilled, GlobalContext); } else { if (direction== 3) { DrawTriangleLeft(region, pressed, colors, client, drawFilled, GlobalContext); } } } } } else { if (theme == 1 || theme == 3 || theme == 5 || theme == 7) { if (direction== 0) { DrawHexagonSkewed(region, pressed, colors, client, drawFilled, GlobalContext); } else { if (direction== 1) { DrawHexagonTilted(region, pressed, colors, client, drawFilled, GlobalContext); } else { if (direction== 2) { DrawHexagonFlat(region, pressed, colors, client, drawFilled, GlobalContext); } else { if (direction== 3) { DrawHexagonAlternate(region, pressed, colors, client, drawFilled, GlobalContext); } } } } } else { if (theme == 10) { if (direction== 0) { DrawDiamondRight(region, colors, client, drawFilled, GlobalContext); } else { if (direction== 1) { DrawTriangleSide(region, colors, client, drawFilled, GlobalContext); } else { if (direction== 2) { DrawHexagonOutline(region, colors, client, drawFilled, GlobalContext); } else { if (direction== 3) { DrawDiamondLeft(region, colors, client, drawFilled, GlobalContext); } } } } } else { if (theme == 8) { if (direction== 0) { DrawTriangleDown(region, colors, client, drawFilled, GlobalContext); } else { if (direction== 1) { DrawTriangleLeftTilted(region, colors, client, drawFilled, GlobalContext); } else { if (direction== 2) { DrawTriangleBottomTilted(region, colors, client, drawFilled, GlobalContext); } else { if (direction== 3) { DrawTriangleRight(region, colors, client, drawFilled, GlobalContext); } } } } } else { if (direction== 0) { DrawTriangleUpTilted(region, pressed, colors, client, drawFilled, GlobalContext); } else { if (direction== 1) { DrawTriangleRightTilted(region, pressed, colors, client, drawFilled, GlobalContext); } else { if (direction== 2) { DrawTriangleUp(region, pressed, colors, client, drawFilled, GlobalContext); } else { if (direction== 3) { DrawTriangleLeft(region, pressed, colors, client, drawFilled, GlobalContext); } } } } } } } }
return __function_result;
}

/// <summary>
/// Triangle for direction 1 of the even themes and theme 9: a base edge at center.Y - stepY / 2
/// spanning ±stepX, and the apex on the centre line at center.Y + stepY / 2. Trace for a region
/// from (0,0) to (60,60): (40,25), (20,25) and (30,35). A height of 42 gives stepY 7, so the base
/// is at center.Y - 3 and the apex at center.Y + 4.
/// </summary>
public virtual void DrawTriangleRightTilted(ChildSlots region, System.Boolean pressed, FilledColorScheme colors, ClientData2 client, System.Boolean drawFilled, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext __globalcontext = (__GlobalContext) GlobalContext; colors=(FilledColorScheme)colors.__getDeepCopy(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint corner=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint center = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] vertices=PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(new System.Int32[] {3}, GlobalContext);
for (int slot = 0; slot < 3; slot++) { vertices[slot] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); }
PointList polygon=new PointList(GlobalContext); ElementLook look=new ElementLook(GlobalContext); System.Int16 height = 0; System.Int16 width= 0; System.Int16 stepY= 0; System.Int16 stepX= 0; System.Int16 index= 0; polygon.Count= __globalcontext.Visuelembase.Constants2.TrianglePointCount;
height = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].Y - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y);
width = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].X - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X);
stepX = (System.Int16) (width / 6);
stepY = (System.Int16) (height / 6);
center.X = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X + (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopRight)].X - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X) / 2);
center.Y = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y + (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomLeft)].Y - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y) / 2);
corner.X= (System.Int16)(center.X + stepX);
corner.Y= (System.Int16)(center.Y - stepY / 2);
vertices[0] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= (System.Int16)(center.X - stepX);
corner.Y= (System.Int16)(center.Y - stepY / 2);
vertices[1] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= center.X;
// For an odd stepY, the lower point is pushed 1 px further down so the triangle stays symmetric
// under integer halving.
if (stepY % 2 > 0) { corner.Y= (System.Int16)(center.Y + stepY / 2 + 1); } else { corner.Y= (System.Int16)(center.Y + stepY / 2); }
vertices[2] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
if (pressed) { index = 0; while(!(index > 2)) { vertices[index].X= (System.Int16)(vertices[index].X + 1); vertices[index].Y= (System.Int16)(vertices[index].Y + 1); ++index; } }
polygon.Points = vertices; client.GlobalData.ChartMath.DrawPolygonEdges(polygon, 0, look, colors, drawFilled, false, client, client.PaintBuffer, GlobalContext);
}

/// <summary>
/// Triangle for direction 2 of theme 8 on float tenth-steps: a base 3 tenths of the width toward
/// larger X from the centre, spanning ±4 tenths of the height, and the apex at the centre height 3
/// tenths toward smaller X. Example: width 50 and height 40 give (cx+15, cy-16), (cx-15, cy) and
/// (cx+15, cy+16).
/// </summary>
public virtual void DrawTriangleBottomTilted(ChildSlots region, FilledColorScheme colors, ClientData2 client, System.Boolean drawFilled, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext __globalcontext = (__GlobalContext) GlobalContext; colors=(FilledColorScheme)colors.__getDeepCopy(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint corner=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint center = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] vertices=PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(new System.Int32[] {3}, GlobalContext);
for (int slot = 0; slot < 3; slot++) { vertices[slot] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); }
PointList polygon=new PointList(GlobalContext); ElementLook look=new ElementLook(GlobalContext); System.Int16 height = 0; System.Int16 width= 0; System.Single stepY= 0.0f; System.Single stepX= 0.0f; polygon.Count= __globalcontext.Visuelembase.Constants2.TrianglePointCount;
height = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].Y - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y);
width = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].X - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X);
stepX = width / 10.0f;
stepY = height / 10.0f;
center.X = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X + (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopRight)].X - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X) / 2);
center.Y = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y + (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomLeft)].Y - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y) / 2);
// The tip is at the left, centre height, and the base is 3 tenths to the right. These symbols have
// no pressed offset.
corner.X= (System.Int16)(center.X + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((System.Single)(stepX * 3.0)));
corner.Y= (System.Int16)(center.Y - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((System.Single)(stepY * 4.0)));
vertices[0] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= (System.Int16)(center.X - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((System.Single)(stepX * 3.0)));
corner.Y= center.Y;
vertices[1] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= (System.Int16)(center.X + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((System.Single)(stepX * 3.0)));
corner.Y= (System.Int16)(center.Y + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((System.Single)(stepY * 4.0)));
vertices[2] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
polygon.Points = vertices; client.GlobalData.ChartMath.DrawPolygonEdges(polygon, 0, look, colors, drawFilled, false, client, client.PaintBuffer, GlobalContext);
}

/// <summary>
/// Pointer type 3. The tail is the DrawArcBand strip, built here in shapeMode 0 from the same 0.012
/// spread and drawn once in colors. The needle is a four-point wedge from two tip points at radius
/// to two base points halfWidth from the pivot. Both shapeMode branches give the same tail geometry
/// and the same needle, so shapeMode only decides whether the tail is built here or by DrawArcBand.
/// </summary>
public virtual System.Boolean DrawArcWedge(PointList points, VisualElement element, RenderTarget target, ClientData2 client, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] vertices, System.Int16 length, System.Int16 radius, System.Single angle, System.Single innerRadius, System.Single outerRadius, System.Boolean collectOnly, System.Boolean drawTail, FilledColorScheme colors, System.Int16 shapeMode, CartesianPoint origin, System.Single scale, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext __globalcontext = (__GlobalContext) GlobalContext; colors=(FilledColorScheme)colors.__getDeepCopy(GlobalContext); origin=(CartesianPoint)origin.__getDeepCopy(GlobalContext);
System.Boolean __function_result = default(System.Boolean);
// halfWidth starts as sin(0.012) * radius, about 1.2 for radius 100, and it is multiplied by scale
// only after the tail has used it.
PolarVector vector=new PolarVector(GlobalContext); System.Single spread= 0.012f; System.Single halfWidth= 0.0f; System.Single innerAngle= 0.0f; System.Single outerAngle= 0.0f; ElementLook look=new ElementLook(GlobalContext); halfWidth = (System.Single)((System.Single)System.Math.Sin((System.Double)spread)*radius); points.Count= 0;
if (drawTail) { if (shapeMode == 0) { innerAngle = (System.Single)System.Math.Asin((System.Double)(halfWidth/innerRadius));
outerAngle = (System.Single)System.Math.Asin((System.Double)(halfWidth/outerRadius));
vector.SetLengthAndAngle(innerRadius, (System.Single)(angle + innerAngle), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetLengthAndAngle(outerRadius, (System.Single)(angle + outerAngle), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetLengthAndAngle(outerRadius, (System.Single)(angle - outerAngle), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetLengthAndAngle(innerRadius, (System.Single)(angle - innerAngle), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
if (!collectOnly) { element.DrawPolygonEdges(points, 0, look, colors, true, false, client, target, GlobalContext); } } else { DrawArcBand(points, element, target, client, vertices, radius, angle, innerRadius, outerRadius, collectOnly, colors, origin, GlobalContext); } }
if (!collectOnly) { points.Count= 0; }
// Both shapeMode branches build the same four-point wedge. halfWidth is multiplied by scale twice,
// so the base shrinks quadratically with scale.
if (shapeMode == 0) { spread = (System.Single)(spread*scale);
// halfWidth still holds sin(0.012) * radius from the start of the method. Example: radius 100 and
// scale 0.5 give ≈ 1.2 * 0.25 = 0.3 px.
halfWidth = (System.Single)(halfWidth*scale*scale);
vector.SetLengthAndAngle(radius, (System.Single)(angle + spread), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
// The tip points lie sin(spread) * radius off the axis. At scale 1 that equals the unscaled
// halfWidth. At scale 0.5 and radius 100 the tip half-angle is 0.006 rad, about 0.6 units off the
// axis, while the base points sit 0.3 from the pivot.
vector.SetLengthAndAngle(radius, (System.Single)(angle - spread), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetLengthAndAngle(halfWidth, (System.Single)(angle - __globalcontext.Visuelembase.MathConstants.Pi / 2.0), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetLengthAndAngle(halfWidth, (System.Single)(angle + __globalcontext.Visuelembase.MathConstants.Pi / 2.0), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; } } else { spread = (System.Single)(spread*scale);
halfWidth = (System.Single)(halfWidth*scale*scale);
vector.SetLengthAndAngle(radius, (System.Single)(angle + spread), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetLengthAndAngle(radius, (System.Single)(angle - spread), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetLengthAndAngle(halfWidth, (System.Single)(angle - __globalcontext.Visuelembase.MathConstants.Pi / 2.0), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; }
vector.SetLengthAndAngle(halfWidth, (System.Single)(angle + __globalcontext.Visuelembase.MathConstants.Pi / 2.0), GlobalContext); { PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(); index.value = points.Count; vector.AppendTo(vertices, origin, index, GlobalContext); points.Count = index.value; } }
return __function_result;
}

/// <summary>
/// Triangle for direction 0 of the even themes and theme 9, the vertical mirror of
/// DrawTriangleRightTilted: the base is at center.Y + stepY / 2 and the apex at center.Y - stepY /
/// 2. Trace for a region from (0,0) to (60,60): (40,35), (20,35) and (30,25).
/// </summary>
public virtual void DrawTriangleUpTilted(ChildSlots region, System.Boolean pressed, FilledColorScheme colors, ClientData2 client, System.Boolean drawFilled, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext __globalcontext = (__GlobalContext) GlobalContext; colors=(FilledColorScheme)colors.__getDeepCopy(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint corner=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint center = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] vertices=PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(new System.Int32[] {3}, GlobalContext);
for (int slot = 0; slot < 3; slot++) { vertices[slot] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); }
PointList polygon=new PointList(GlobalContext); ElementLook look=new ElementLook(GlobalContext); System.Int16 height = 0; System.Int16 width= 0; System.Int16 stepY= 0; System.Int16 stepX= 0; System.Int16 index= 0; polygon.Count= __globalcontext.Visuelembase.Constants2.TrianglePointCount;
height = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].Y - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y);
width = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].X - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X);
stepX = (System.Int16) (width / 6);
stepY = (System.Int16) (height / 6);
center.X = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X + (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopRight)].X - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X) / 2);
center.Y = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y + (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomLeft)].Y - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y) / 2);
corner.X= (System.Int16)(center.X + stepX);
corner.Y= (System.Int16)(center.Y + stepY / 2);
vertices[0] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= (System.Int16)(center.X - stepX);
corner.Y= (System.Int16)(center.Y + stepY / 2);
vertices[1] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= center.X;
// For an odd stepY, the apex is moved 1 px further up for the same reason.
if (stepY % 2 > 0) { corner.Y= (System.Int16)(center.Y - stepY / 2 - 1); } else { corner.Y= (System.Int16)(center.Y - stepY / 2); }
vertices[2] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
if (pressed) { index = 0; while(!(index > 2)) { vertices[index].X= (System.Int16)(vertices[index].X + 1); vertices[index].Y= (System.Int16)(vertices[index].Y + 1); ++index; } }
polygon.Points = vertices; client.GlobalData.ChartMath.DrawPolygonEdges(polygon, 0, look, colors, drawFilled, false, client, client.PaintBuffer, GlobalContext);
}

/// <summary>
/// Draws the arrow symbol in a style chosen by the caller, outlines only. Theme 9 still clears
/// pressed inside DispatchDraw, and themes 8 and 10 still ignore it.
/// </summary>
public virtual System.Boolean DrawByStateWithDefault(ChildSlots region, System.Boolean pressed, FilledColorScheme colors, System.Int16 direction, ClientData2 client, System.Int16 style, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
region=(ChildSlots)region.__getDeepCopy(GlobalContext); colors=(FilledColorScheme)colors.__getDeepCopy(GlobalContext);
System.Boolean __function_result = default(System.Boolean);
// Like DrawByStateSimple, but the caller chooses the style instead of reading it from Gi.
__function_result =DispatchDraw(region, pressed, colors, direction, client, style, false, GlobalContext);return __function_result;
}

/// <summary>
/// Triangle for direction 1 of theme 8, the vertical mirror of DrawTriangleDown. Example: width 50
/// and height 40 give (cx+20, cy-12), (cx-20, cy-12) and (cx, cy+12).
/// </summary>
public virtual void DrawTriangleLeftTilted(ChildSlots region, FilledColorScheme colors, ClientData2 client, System.Boolean drawFilled, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext __globalcontext = (__GlobalContext) GlobalContext; colors=(FilledColorScheme)colors.__getDeepCopy(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint corner=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint center = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] vertices=PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(new System.Int32[] {3}, GlobalContext);
for (int slot = 0; slot < 3; slot++) { vertices[slot] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); }
PointList polygon=new PointList(GlobalContext); ElementLook look=new ElementLook(GlobalContext); System.Int16 height = 0; System.Int16 width= 0; System.Single stepY= 0.0f; System.Single stepX= 0.0f; polygon.Count= __globalcontext.Visuelembase.Constants2.TrianglePointCount;
height = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].Y - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y);
width = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomRight)].X - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X);
stepX = width / 10.0f;
stepY = height / 10.0f;
center.X = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X + (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopRight)].X - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].X) / 2);
center.Y = (System.Int16) (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y + (region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerBottomLeft)].Y - region.Items[(int)(__globalcontext.Visuelembase.Constants2.CornerTopLeft)].Y) / 2);
// The base is 3 tenths above the centre and the tip is 3 tenths below it.
corner.X= (System.Int16)(center.X + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((System.Single)(stepX * 4.0)));
corner.Y= (System.Int16)(center.Y - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((System.Single)(stepY * 3.0)));
vertices[0] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= (System.Int16)(center.X - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((System.Single)(stepX * 4.0)));
corner.Y= (System.Int16)(center.Y - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((System.Single)(stepY * 3.0)));
vertices[1] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
corner.X= center.X;
corner.Y= (System.Int16)(center.Y + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((System.Single)(stepY * 3.0)));
vertices[2] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
polygon.Points = vertices; client.GlobalData.ChartMath.DrawPolygonEdges(polygon, 0, look, colors, drawFilled, false, client, client.PaintBuffer, GlobalContext);
}
}
}
