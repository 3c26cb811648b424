/*
 * Turns plot-level drawing calls for lines, polygons, filled areas, rectangles, text, circles and
 * clearing into calls on the visual element held in qax, passing qay and qaz along with each call
 * and using qaz for pushing and popping clip rectangles. Most line and polygon paths go through
 * qbf, which converts float PlotVector points into the shared integer buffer qaw before drawing.
 * The text overloads chain downward, each supplying a default, until DrawText4 does the layout.
 * qax, qay and qaz are null after __init, so they have to be assigned before any drawing call. Qcm
 * is a small font object that holds a name, a size and flags behind the IFont getters.
 */
using System;
using __IX = System.Int64;
using __B = System.Boolean;
using __W = System.Char;
using __WS = System.String;
using __R = System.Single;
using __U = System.Int64;
using __I = System.Int16;
using __DI = System.Int32;
using __X = System.Int64;
using __R32 = System.Single;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
	/// <summary>
	/// Drawing context whose public fields are set from outside, with bounds in qba..qbd and a
	/// reusable point buffer in qaw.
	/// </summary>
	public class Qaq:IDrawContext2,IDrawContext3,IDrawContext4,IDrawContext5,IDrawContext
	{
		/// <summary>
		/// Integer point buffer shared by every qbf call; entries are overwritten from index 0 up
		/// to the point count, and later entries keep whatever an earlier call left in them.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] qaw;
		/// <summary>
		/// Largest point count qbf accepts; __init sets it to 100 while qaw holds 101 entries.
		/// </summary>
		public __I pov;
		public visuelembase.VisualElement qax;
		public ClientData2 qay;
		public RenderTarget qaz;
		/// <summary>
		/// qba..qbd are used by Clear as the x, y, width and height of the area to fill; DrawText4
		/// also uses qba as the left edge for text with horizontalFlags 2.
		/// </summary>
		public __DI qba;
		public __DI qbb;
		public __DI qbc;
		public __DI qbd;
		
		/// <summary>
		/// Goes through arm, which runs __init, so a new instance already has its 101-entry buffer
		/// allocated and filled.
		/// </summary>
		public Qaq(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			arm(false,false,GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			Qaq self = this;
			int index;
			self.qaw = __ArrayCopy.__CREATE_0(new int[] {101},GlobalContext);
			for (index=0; index<=101-1; index++)
			{
				// Each slot gets its own VisuPoint, so qbf can write X and Y straight into qaw
				// without allocating.
				qaw[index] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			}
			
			pov = 100;
			qax = null;
			qay = null;
			qaz = null;
			qba = 0;
			qbb = 0;
			qbc = 0;
			qbd = 0;
		}
		/// <summary>
		/// Builds a fresh instance and then copies this one's state into it through __MOVE.
		/// </summary>
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			Qaq copy = new Qaq(GlobalContext);
			copy.__MOVE(this,GlobalContext);
			return copy;
		}
		public virtual void __MOVE(object obj,IGlobalContext GlobalContext)
		{
			Qaq source = ((Qaq)(obj));
			// The point buffer goes through __ArrayCopy.__MOVE, while the other fields are plain
			// assignments from source.
			__ArrayCopy.__MOVE(source.qaw,qaw,GlobalContext);
			pov = source.pov;
			qax = source.qax;
			qay = source.qay;
			qaz = source.qaz;
			qba = source.qba;
			qbb = source.qbb;
			qbc = source.qbc;
			qbd = source.qbd;
		}
		/// <summary>
		/// Both flags are ignored; arm always reinitializes through __init and returns false.
		/// </summary>
		public virtual __B arm(__B initRetains,__B inCopyCode,IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			__B result = false;
			return result;
		}
		public virtual void DrawLine(IPen pen,IVisuStructVector start,IVisuStructVector end,IGlobalContext GlobalContext)
		{
			// Copies of the endpoints are made before the call, so the caller's vectors are not
			// passed on.
			start = (PlotVector) ((PlotVector) start).__getDeepCopy( GlobalContext);
			end = (PlotVector) ((PlotVector) end).__getDeepCopy( GlobalContext);
			DrawLine2(pen,((PlotVector) start),((PlotVector) end),1,GlobalContext);
		}
		public virtual __B IsTextRotationSupported(IGlobalContext GlobalContext)
		{
			__B result = false;
			result = true;
			return result;
		}
		/// <summary>
		/// Reads pyq as the rectangle's origin and pyr as its width and height, then builds all
		/// four corners. For example, pyq (10,20) and pyr (30,5) give top-left (10,20),
		/// bottom-right (40,25), top-right (40,20) and bottom-left (10,25).
		/// </summary>
		public virtual void FillRect(IBrush brush,IVisuStructRect rect,IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			rect = (Pyp) ((Pyp) rect).__getDeepCopy( GlobalContext);
			ChildSlots corners = new ChildSlots( GlobalContext);
			FilledColorScheme fillAttributes = new FilledColorScheme( GlobalContext);
			ElementLook lineAttributes = new ElementLook( GlobalContext);
			corners.Items[globals.Visuelembase.Constants2.CornerTopLeft].X = __ConversionFunctions.REAL_TO_INT(((Pyp) rect).pyq.pif);
			corners.Items[globals.Visuelembase.Constants2.CornerTopLeft].Y = __ConversionFunctions.REAL_TO_INT(((Pyp) rect).pyq.pig);
			corners.Items[globals.Visuelembase.Constants2.CornerBottomRight].X = __ConversionFunctions.REAL_TO_INT(((Pyp) rect).pyq.pif+((Pyp) rect).pyr.pif);
			corners.Items[globals.Visuelembase.Constants2.CornerBottomRight].Y = __ConversionFunctions.REAL_TO_INT(((Pyp) rect).pyq.pig+((Pyp) rect).pyr.pig);
			corners.Items[globals.Visuelembase.Constants2.CornerTopRight].X = corners.Items[globals.Visuelembase.Constants2.CornerBottomRight].X;
			corners.Items[globals.Visuelembase.Constants2.CornerTopRight].Y = corners.Items[globals.Visuelembase.Constants2.CornerTopLeft].Y;
			corners.Items[globals.Visuelembase.Constants2.CornerBottomLeft].X = corners.Items[globals.Visuelembase.Constants2.CornerTopLeft].X;
			corners.Items[globals.Visuelembase.Constants2.CornerBottomLeft].Y = corners.Items[globals.Visuelembase.Constants2.CornerBottomRight].Y;
			// Masking with 4294967295L keeps only the low 32 bits of the brush color; primary and
			// secondary colors get the same value.
			fillAttributes.SecondaryColor = brush.GetColor( GlobalContext)&4294967295L;
			fillAttributes.PrimaryColor = fillAttributes.SecondaryColor&4294967295L;
			// Line attributes are zeroed because only the fill of the region is wanted here.
			lineAttributes.ValueA = 0L;
			lineAttributes.ValueB = 0L;
			qax.DrawRegionEdges(corners,0,lineAttributes,fillAttributes,true,qay,qaz,GlobalContext);
		}
		/// <summary>
		/// Core of the line and polygon calls. It copies up to pov points into qaw, tracks the
		/// vertical extent, and can clip. It always draws the polyline, then either a gradient fill
		/// or the edges and fill. polygonMode is 1 for line callers and 0 for fill callers.
		/// </summary>
		public virtual void qbf(__I fillType,__X color,__X lineType,__X lineStyle,Pkx gradient,PlotVector[] points,__I pointCount,__I polygonMode,__I lineWidth,__B clip,IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			__I index = 0;
			ArrayElement polygon = new ArrayElement( GlobalContext);
			ElementLook lineAttributes = new ElementLook( GlobalContext);
			FilledColorScheme fillAttributes = new FilledColorScheme( GlobalContext);
			VisuRectangle clipRect = new VisuRectangle( GlobalContext);
			__I minY = 0;
			__I maxY = 0;
			__B clipped = false;
			__I offset = 0;
			// Too many points are not rejected: a message is logged and the count is cut to pov,
			// so only the first 100 points are drawn.
			if(pointCount>pov)
			{
				globals.Visuelembase.LogMessage(new __IecString(59,"VisuFbDrawContext.prvDrawPolygon: Too many points specified"),globals.Cmplog.EventFlags.FlagC,GlobalContext);
				pointCount = pov;
			}
			// minY starts high and maxY starts at 0, so maxY never ends below 0, and minY stays
			// 30000 if no point lies below that.
			minY = __ConversionFunctions.REAL_TO_INT((float) 30000 );
			maxY = __ConversionFunctions.REAL_TO_INT((float) 0 );
			for (index = 0; index < pointCount; index++)
			{
				qaw[index].X = __ConversionFunctions.REAL_TO_INT(points[index].X);
				// Y values that Legend.IsNullValue reports as null are drawn at 0, which can also
				// pull minY down to 0.
				if(globals.Visufplot.PlotElements.Legend.IsNullValue(points[index].Y, GlobalContext))
				{
					qaw[index].Y = __ConversionFunctions.REAL_TO_INT((float) 0 );
				}
				else
				{
					qaw[index].Y = __ConversionFunctions.REAL_TO_INT(points[index].Y);
				}
				if(qaw[index].Y<minY)
				{
					minY = qaw[index].Y;
				}
				if(qaw[index].Y>maxY)
				{
					maxY = qaw[index].Y;
				}
			}
			
			// Clipping is used only when clip is set and polygonMode is 0. The non-short-circuit &
			// evaluates both sides, and == binds tighter, so this reads as clip &
			// (polygonMode==0).
			if(clip&polygonMode==0)
			{
				// Clip mode treats points 0 and pointCount-1 as the left base corners and points
				// pointCount-3 and pointCount-2 as the right ones, so it needs at least three
				// points. For example, with qaw[0].X 10 and qaw[pointCount-2].X 200, the clip
				// spans X 11 to 200.
				clipRect.TopLeft.X = __ConversionFunctions.REAL_TO_INT((__I) (qaw[0].X+1));
				clipRect.TopLeft.Y = __ConversionFunctions.REAL_TO_INT((__I) (minY));
				clipRect.BottomRight.X = qaw[pointCount-2].X;
				clipRect.BottomRight.Y = maxY;
				offset = 1;
				// offset ends up as 1 whether or not this gradient test holds.
				if(fillType==2&!((gradient==globals.Visuelembase.Constants2.NullObject)))
				{
					offset = 1;
				}
				// After this, the left base points sit one pixel left of the clip edge and the
				// right ones one pixel right of it: with the numbers above, X 10 and X 201. This
				// pushes the polygon's vertical edges outside the visible area.
				qaw[0].X = __ConversionFunctions.REAL_TO_INT((__I) (clipRect.TopLeft.X-offset));
				qaw[pointCount-1].X = __ConversionFunctions.REAL_TO_INT((__I) (clipRect.TopLeft.X-offset));
				qaw[pointCount-3].X = __ConversionFunctions.REAL_TO_INT((__I) (clipRect.BottomRight.X+offset));
				qaw[pointCount-2].X = __ConversionFunctions.REAL_TO_INT((__I) (clipRect.BottomRight.X+offset));
				// The clip is pushed before any drawing, and clipped records that so the matching
				// AddUnclipRect runs after the fill.
				AddClipRect(clipRect,GlobalContext);
				clipped = true;
			}
			lineAttributes.ValueA = lineType&4294967295L;
			lineAttributes.ValueB = lineStyle&4294967295L;
			// Line width is stored in the Version field of the line attributes, which is where
			// DrawCircle also puts it.
			lineAttributes.Version = __ConversionFunctions.REAL_TO_INT(lineWidth);
			fillAttributes.SecondaryColor = color&4294967295L;
			fillAttributes.PrimaryColor = fillAttributes.SecondaryColor&4294967295L;
			// The whole buffer is handed over as the items, while Index carries the actual point
			// count.
			polygon.Items = qaw;
			polygon.Index = __ConversionFunctions.REAL_TO_INT(pointCount);
			// The polyline is drawn first for every call, before the fill below.
			qax.DrawPolyline( polygon ,GlobalContext);
			// A gradient fill needs fill type 2 and a gradient that is not the null object; it
			// replaces the line attributes with ValueA 0 and ValueB 5 and passes the gradient's
			// fields on.
			if(fillType==2&!((gradient==globals.Visuelembase.Constants2.NullObject)))
			{
				lineAttributes.ValueA = 0L;
				lineAttributes.ValueB = 5L;
				qax.aur(polygon,0,lineAttributes,gradient.asp,gradient.ean,gradient.wr,gradient.ws,gradient.pky,true,gradient.asc,gradient.asd,gradient.pkz,true,true,qay,qaz,GlobalContext);
			}
			else
			{
				// Without a gradient, polygonMode is passed through, so line callers (mode 1) and
				// fill callers (mode 0) reach the same edge-and-fill call.
				qax.DrawPolygonEdges(polygon,polygonMode,lineAttributes,fillAttributes,true,true,qay,qaz,GlobalContext);
			}
			// Pops only what was pushed above, which keeps clip pushes and pops balanced on qaz.
			if((clipped))
			{
				AddUnclipRect(clipRect,GlobalContext);
			}
		}
		public virtual void FillPolygon(IBrush brush,IVisuStructVector[] points,__I pointCount,IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			// Solid fill with fill type 1, no line type or style, width 1, polygonMode 0 and no
			// clipping.
			qbf(1,brush.GetColor( GlobalContext),0L,0L,null,((PlotVector[]) points),pointCount,0,1,false,GlobalContext);
		}
		/// <summary>
		/// Unlike DrawLine2, the line style is taken from the caller and not from the pen's
		/// dashing; the line is drawn as a two-point polyline through qbf with line type 1.
		/// </summary>
		public virtual void DrawLine3(IPen pen,IVisuStructVector start,IVisuStructVector end,__I lineWidth,__I lineStyle,IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			start = (PlotVector) ((PlotVector) start).__getDeepCopy( GlobalContext);
			end = (PlotVector) ((PlotVector) end).__getDeepCopy( GlobalContext);
			PlotVector[] linePoints = __ArrayCopy.__CREATE_44(new int[] {2},GlobalContext);
			linePoints[0] = new PlotVector(GlobalContext);
			linePoints[1] = new PlotVector(GlobalContext);
			linePoints[0] = (PlotVector) ((PlotVector) start).__getDeepCopy( GlobalContext);
			linePoints[1] = (PlotVector) ((PlotVector) end).__getDeepCopy( GlobalContext);
			qbf(0,pen.GetColor( GlobalContext),1L,lineStyle,null,linePoints,2,1,lineWidth,false,GlobalContext);
		}
		public virtual void AddClipRect(IVisuStructSimpleRectangle rect,IGlobalContext GlobalContext)
		{
			// The rectangle is run through qax.TransformRect and then handed to qaz.of as the
			// active clip.
			VisuRectangle clip = (VisuRectangle) rect;
			qax.TransformRect(clip,GlobalContext);
			qaz.of(((VisuRectangle) rect),GlobalContext);
		}
		public virtual void FillPolygon2(__I fillType,IBrush brush,__X lineType,__X lineStyle,IVisuStructGradientColor gradient,IVisuStructVector[] points,__I pointCount,__I lineWidth,__B clip,IGlobalContext GlobalContext)
		{
			// Passes the caller's fill type, clip flag and gradient (cast to Pkx) with polygonMode
			// 0, so this is the only entry point here that can reach the clipping and gradient
			// branches of qbf.
			qbf(fillType,brush.GetColor( GlobalContext),lineType,lineStyle,((Pkx) gradient),((PlotVector[]) points),pointCount,0,lineWidth,clip,GlobalContext);
		}
		/// <summary>
		/// Estimates the text box from the character count and font size and places it according to
		/// the flags. It can rotate the box by 90 degrees, and then draws through qax.DrawCharText.
		/// </summary>
		public virtual void DrawText4(__W[] text,__B wide,IVisuStructVector position,IFont font,IBrush brush,__I horizontalFlags,__I verticalFlags,__I lineCount,__B rotated,IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			position = (PlotVector) ((PlotVector) position).__getDeepCopy( GlobalContext);
			ChildSlots textRect = new ChildSlots( GlobalContext);
			visuelembase.FontSettings fontInfo = new visuelembase.FontSettings( GlobalContext);
			__I fontSize = 0;
			__I textLength = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint center = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint( GlobalContext);
			__I height = 0;
			__X rotationFlag = 0L;
			fontSize = __ConversionFunctions.REAL_TO_INT(font.GetSize( GlobalContext));
			// wide chooses which of the two string-length functions counts the characters.
			if((wide))
			{
				textLength = __ConversionFunctions.DINT_TO_INT(globals.Stringutils.esg(text,GlobalContext));
			}
			else
			{
				textLength = __ConversionFunctions.DINT_TO_INT(globals.Stringutils.eba(text,GlobalContext));
			}
			textRect.Items[globals.Visuelembase.Constants2.CornerTopLeft].X = __ConversionFunctions.REAL_TO_INT((float) ((PlotVector) position).X );
			textRect.Items[globals.Visuelembase.Constants2.CornerTopLeft].Y = __ConversionFunctions.REAL_TO_INT((float) ((PlotVector) position).Y );
			// With horizontalFlags 2 the box runs from qba to the given position, so the text ends
			// at the position.
			if(2==horizontalFlags)
			{
				textRect.Items[globals.Visuelembase.Constants2.CornerBottomRight].X = textRect.Items[globals.Visuelembase.Constants2.CornerTopLeft].X;
				textRect.Items[globals.Visuelembase.Constants2.CornerTopLeft].X = __ConversionFunctions.DINT_TO_INT(qba);
			}
			else
			{
				// Each character is allowed fontSize pixels of width. For example, 5 characters at
				// size 10 from X 100 give a right edge at 150.
				textRect.Items[globals.Visuelembase.Constants2.CornerBottomRight].X = __ConversionFunctions.REAL_TO_INT((__I) (textRect.Items[globals.Visuelembase.Constants2.CornerTopLeft].X+textLength*fontSize));
			}
			// Each line is allowed twice the font size in height: one line at size 10 from Y 50
			// reaches 70.
			textRect.Items[globals.Visuelembase.Constants2.CornerBottomRight].Y = __ConversionFunctions.REAL_TO_INT((__I) (textRect.Items[globals.Visuelembase.Constants2.CornerTopLeft].Y+2*fontSize*lineCount));
			// With horizontalFlags 1 the left edge moves back by the text width after the right
			// edge has been set. In the example above the box spans 50 to 150, centered on the
			// position.
			if(1==horizontalFlags)
			{
				textRect.Items[globals.Visuelembase.Constants2.CornerTopLeft].X = __ConversionFunctions.REAL_TO_INT((__I) (textRect.Items[globals.Visuelembase.Constants2.CornerTopLeft].X-textLength*fontSize));
			}
			// verticalFlags 4 raises only the top edge by one line height, so the box grows upward
			// and the bottom stays put.
			if(4==verticalFlags)
			{
				textRect.Items[globals.Visuelembase.Constants2.CornerTopLeft].Y = __ConversionFunctions.REAL_TO_INT((__I) (textRect.Items[globals.Visuelembase.Constants2.CornerTopLeft].Y-2*fontSize));
			}
			textRect.Items[globals.Visuelembase.Constants2.CornerTopRight].X = textRect.Items[globals.Visuelembase.Constants2.CornerBottomRight].X;
			textRect.Items[globals.Visuelembase.Constants2.CornerTopRight].Y = textRect.Items[globals.Visuelembase.Constants2.CornerTopLeft].Y;
			textRect.Items[globals.Visuelembase.Constants2.CornerBottomLeft].X = textRect.Items[globals.Visuelembase.Constants2.CornerTopLeft].X;
			textRect.Items[globals.Visuelembase.Constants2.CornerBottomLeft].Y = textRect.Items[globals.Visuelembase.Constants2.CornerBottomRight].Y;
			
			fontInfo.FaceName.__MOVE(font.GetName( GlobalContext));
			fontInfo.Height = fontSize;
			fontInfo.Color = brush.GetColor( GlobalContext)&4294967295L;
			fontInfo.Style = font.GetFlags( GlobalContext)&4294967295L;
			if((rotated))
			{
				// The rotation center lies half the box height in from the top-left corner on both
				// axes. With one line at size 10 (height 20), it is the top-left corner plus 10 in
				// X and Y.
				height = __ConversionFunctions.REAL_TO_INT((__I) (textRect.Items[globals.Visuelembase.Constants2.CornerBottomLeft].Y-textRect.Items[globals.Visuelembase.Constants2.CornerTopLeft].Y));
				center.X = __ConversionFunctions.REAL_TO_INT((__I) (textRect.Items[globals.Visuelembase.Constants2.CornerTopLeft].X+height/2));
				center.Y = __ConversionFunctions.REAL_TO_INT((__I) (textRect.Items[globals.Visuelembase.Constants2.CornerTopLeft].Y+height/2));
				globals.Visuelembase.RotateRegion(textRect,90,center,GlobalContext);
				rotationFlag = globals.Visuelembase.Constants2.biy&4294967295L;
				// Rotated text overrides the caller's vertical flag with 8, and the rotation flag
				// is OR-ed in below.
				verticalFlags = 8;
			}
			// Horizontal flags, vertical flags and rotation flag are combined with bitwise OR into
			// one value.
			qax.DrawCharText(textRect,fontInfo,text,wide,horizontalFlags|verticalFlags|rotationFlag,true,qay,qaz,GlobalContext);
		}
		public virtual void DrawText3(__W[] text,__B wide,IVisuStructVector position,IFont font,IBrush brush,__I horizontalFlags,__I verticalFlags,__I lineCount,IGlobalContext GlobalContext)
		{
			position = (PlotVector) ((PlotVector) position).__getDeepCopy( GlobalContext);
			// Draws unrotated text.
			DrawText4(text,wide,((PlotVector) position),font,brush,horizontalFlags,verticalFlags,lineCount,false,GlobalContext);
		}
		public virtual void DrawText2(__W[] text,__B wide,IVisuStructVector position,IFont font,IBrush brush,__I horizontalFlags,__I verticalFlags,IGlobalContext GlobalContext)
		{
			position = (PlotVector) ((PlotVector) position).__getDeepCopy( GlobalContext);
			// Draws one line of text.
			DrawText3(text,wide,((PlotVector) position),font,brush,horizontalFlags,verticalFlags,1,GlobalContext);
		}
		/// <summary>
		/// Fills the area stored in qba..qbd with the given color by going through FillRect, so it
		/// needs qax, qay and qaz set just like the other drawing calls.
		/// </summary>
		public virtual void Clear(__U color,IGlobalContext GlobalContext)
		{
			Pyp rect = new Pyp( GlobalContext);
			Plz brush = new Plz( GlobalContext);
			brush.SetColor(color,GlobalContext);
			rect.pyq.pif = __ConversionFunctions.DINT_TO_REAL(qba);
			rect.pyq.pig = __ConversionFunctions.DINT_TO_REAL(qbb);
			rect.pyr.pif = __ConversionFunctions.DINT_TO_REAL(qbc);
			rect.pyr.pig = __ConversionFunctions.DINT_TO_REAL(qbd);
			FillRect(((IBrush)brush),rect,GlobalContext);
		}
		/// <summary>
		/// Draws a circle in the square around the center. For example, center (50,40) with radius
		/// 10 gives corners from (40,30) to (60,50). A radius of zero or less draws nothing.
		/// </summary>
		public virtual void DrawCircle(__I centerX,__I centerY,__I radius,__U color,__I lineWidth,__I lineStyle,IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			ElementLook lineAttributes = new ElementLook( GlobalContext);
			FilledColorScheme fillAttributes = new FilledColorScheme( GlobalContext);
			ChildSlots bounds = new ChildSlots( GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint center = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint( GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint radiusVector = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint( GlobalContext);
			if(radius>0)
			{
				center.X = __ConversionFunctions.DINT_TO_INT(centerX);
				center.Y = __ConversionFunctions.DINT_TO_INT(centerY);
				// The center is passed to qax.OnVisualChanged before the bounds are built from it.
				qax.OnVisualChanged(center,GlobalContext);
				radiusVector.X = __ConversionFunctions.DINT_TO_INT(radius);
				radiusVector.Y = __ConversionFunctions.DINT_TO_INT(0);
				radius = radiusVector.X;
				bounds.Items[globals.Visuelembase.Constants2.CornerTopLeft].X = __ConversionFunctions.REAL_TO_INT((__I) (center.X-radius));
				bounds.Items[globals.Visuelembase.Constants2.CornerTopLeft].Y = __ConversionFunctions.REAL_TO_INT((__I) (center.Y-radius));
				bounds.Items[globals.Visuelembase.Constants2.CornerTopRight].X = __ConversionFunctions.REAL_TO_INT((__I) (center.X+radius));
				bounds.Items[globals.Visuelembase.Constants2.CornerTopRight].Y = __ConversionFunctions.REAL_TO_INT((__I) (center.Y-radius));
				bounds.Items[globals.Visuelembase.Constants2.CornerBottomRight].X = __ConversionFunctions.REAL_TO_INT((__I) (center.X+radius));
				bounds.Items[globals.Visuelembase.Constants2.CornerBottomRight].Y = __ConversionFunctions.REAL_TO_INT((__I) (center.Y+radius));
				bounds.Items[globals.Visuelembase.Constants2.CornerBottomLeft].X = __ConversionFunctions.REAL_TO_INT((__I) (center.X-radius));
				bounds.Items[globals.Visuelembase.Constants2.CornerBottomLeft].Y = __ConversionFunctions.REAL_TO_INT((__I) (center.Y+radius));
				fillAttributes.SecondaryColor = color&4294967295L;
				fillAttributes.PrimaryColor = fillAttributes.SecondaryColor&4294967295L;
				lineAttributes.ValueB = lineStyle&4294967295L;
				lineAttributes.Version = __ConversionFunctions.REAL_TO_INT(lineWidth);
				// ValueA 1 is set after the style and width, and the square's corners and these
				// attributes go to qax.bop with 2 as the second argument.
				lineAttributes.ValueA = 1L;
				qax.bop(bounds,2,lineAttributes,fillAttributes,true,qay,qaz,false,GlobalContext);
			}
		}
		/// <summary>
		/// Pops a clip rectangle that AddClipRect pushed, using qaz.ps.
		/// </summary>
		public virtual void AddUnclipRect(IVisuStructSimpleRectangle rect,IGlobalContext GlobalContext)
		{
			qaz.ps(((VisuRectangle) rect),GlobalContext);
		}
		/// <summary>
		/// Builds a two-point array from copies of the endpoints and draws it as an outline with
		/// the pen's dashing.
		/// </summary>
		public virtual void DrawLine2(IPen pen,IVisuStructVector start,IVisuStructVector end,__I lineWidth,IGlobalContext GlobalContext)
		{
			start = (PlotVector) ((PlotVector) start).__getDeepCopy( GlobalContext);
			end = (PlotVector) ((PlotVector) end).__getDeepCopy( GlobalContext);
			PlotVector[] linePoints = __ArrayCopy.__CREATE_44(new int[] {2},GlobalContext);
			linePoints[0] = new PlotVector(GlobalContext);
			linePoints[1] = new PlotVector(GlobalContext);
			linePoints[0] = (PlotVector) ((PlotVector) start).__getDeepCopy( GlobalContext);
			linePoints[1] = (PlotVector) ((PlotVector) end).__getDeepCopy( GlobalContext);
			DrawPolygon2(pen,((IVisuStructVector[]) linePoints),2,lineWidth,GlobalContext);
		}
		/// <summary>
		/// Maps pen dashing 0, 1 and 2 onto the same line style; any other dashing value falls back
		/// to 0. The points are then drawn as an unclipped outline with polygonMode 1.
		/// </summary>
		public virtual void DrawPolygon2(IPen pen,IVisuStructVector[] points,__I pointCount,__I lineWidth,IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			__X dashStyle = 0L;
			if((pen.GetDashing( GlobalContext)==0))
			{
				dashStyle = 0L;
			}
			else
			if((pen.GetDashing( GlobalContext)==1))
			{
				dashStyle = 1L;
			}
			else
			if((pen.GetDashing( GlobalContext)==2))
			{
				dashStyle = 2L;
			}
			qbf(0,pen.GetColor( GlobalContext),1L,dashStyle,null,((PlotVector[]) points),pointCount,1,lineWidth,false,GlobalContext);
		}
		public virtual void DrawText(__WS text,IVisuStructVector position,IFont font,IBrush brush,__I horizontalFlags,__I verticalFlags,IGlobalContext GlobalContext)
		{
			position = (PlotVector) ((PlotVector) position).__getDeepCopy( GlobalContext);
			// Converts the string to a character array and draws it as not wide.
			DrawText2(__IecString.__toCharArray(text),false,((PlotVector) position),font,brush,horizontalFlags,verticalFlags,GlobalContext);
		}
		public virtual void DrawPolygon(IPen pen,IVisuStructVector[] points,__I pointCount,IGlobalContext GlobalContext)
		{
			// Draws an outline with width 1.
			DrawPolygon2(pen,((IVisuStructVector[]) points),pointCount,1,GlobalContext);
		}
		public virtual void alb(IGlobalContext GlobalContext)
		{
		}
	}
	/// <summary>
	/// Font that returns its stored name, size and flags through the IFont getters, which DrawText4
	/// reads when it builds its font settings.
	/// </summary>
	public class Qcm:IFont
	{
		public __IecString qco;
		public __R qcp;
		public __X pzt;
		public Qcm(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			arm(false,false,GlobalContext);
		}
		/// <summary>
		/// Starts with an empty name and zero size and flags.
		/// </summary>
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			qco = new __IecString();
			qcp = __ConversionFunctions.DINT_TO_REAL(0);
			pzt = 0L;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			Qcm copy = new Qcm(GlobalContext);
			copy.__MOVE(this,GlobalContext);
			return copy;
		}
		public virtual void __MOVE(object obj,IGlobalContext GlobalContext)
		{
			Qcm source = ((Qcm)(obj));
			// The name is moved into the existing string object and not replaced by the source's
			// instance.
			qco.__MOVE(source.qco);
			qcp = source.qcp;
			pzt = source.pzt;
		}
		public virtual __B arm(__B initRetains,__B inCopyCode,IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			__B result = false;
			return result;
		}
		public virtual void alb(IGlobalContext GlobalContext)
		{
		}
		public virtual __X GetFlags(IGlobalContext GlobalContext)
		{
			__X result = 0L;
			// Only the low 32 bits of the stored flags are returned.
			result = pzt&4294967295L;
			return result;
		}
		public virtual __R GetSize(IGlobalContext GlobalContext)
		{
			__R result = 0.0f;
			// The size is kept as a float, and DrawText4 converts it to an integer before using it
			// for layout.
			result = qcp;
			return result;
		}
		public virtual __WS GetName(IGlobalContext GlobalContext)
		{
			__WS result = "";
			result = qco.GetString();
			return result;
		}
	}
}
