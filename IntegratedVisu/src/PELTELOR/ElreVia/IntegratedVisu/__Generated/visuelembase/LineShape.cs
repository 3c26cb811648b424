/*
 * Draws one-unit vertical and horizontal lines, and free two-point lines, onto a VisualElement's
 * paint buffer for a client. Each LineShape owns a two-entry LinePoints array and a PointList
 * DrawRequest. Before each DrawPolygonEdges call, DrawRequest.Points is pointed at that array, so
 * every line drawn overwrites the points of the previous one. For the straight-line helpers, the
 * Immediate flag picks the path: fill a four-corner frame directly, or shift the corners through
 * GetRegionOffset and stroke a two-point edge. Construction runs ResetState, and through it
 * __init, which allocates these buffers. __getDeepCopy relies on them existing before __MOVE fills
 * them.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public class LineShape
	{
		/// <summary>
		/// Request handed to DrawPolygonEdges; each draw sets its Points to LinePoints, so
		/// afterwards the two refer to the same array.
		/// </summary>
		public PointList DrawRequest;
		
		/// <summary>
		/// Two-entry buffer allocated in __init; on every path that uses it, index 0 holds the
		/// line's start and index 1 its end.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] LinePoints;
		
		/// <summary>
		/// Starts false after __init; when true, the vertical and horizontal helpers fill a frame
		/// through DrawElementFrame instead of stroking through DrawPolygonEdges.
		/// </summary>
		public bool Immediate;
		
		/// <summary>
		/// Runs ResetState so that DrawRequest and LinePoints exist before any draw or __MOVE
		/// writes into them.
		/// </summary>
		public LineShape(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			var __GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
			
			ResetState(false, false, GlobalContext);
		}
		
		/// <summary>
		/// Allocates a new DrawRequest and a two-slot LinePoints, fills each slot with a new
		/// VisuPoint and clears Immediate; calling it again replaces the buffers rather than
		/// clearing the old ones.
		/// </summary>
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			var __GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
			
			DrawRequest = new PointList(GlobalContext);
			this.LinePoints = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(new int[]{2}, GlobalContext);
			LinePoints[0] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			LinePoints[1] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			Immediate = false;
		}
		
		/// <summary>
		/// Constructs a fresh instance, whose __init allocates LinePoints, and only then moves this
		/// one's state into it; the order matters because __MOVE writes into the target's existing
		/// array.
		/// </summary>
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			var __GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
			
			var __CopyOf = new LineShape(GlobalContext);
			__CopyOf.__MOVE(this, GlobalContext);
			return __CopyOf;
		}
		
		/// <summary>
		/// obj must be a LineShape or the cast throws InvalidCastException. DrawRequest is replaced
		/// by the object __getDeepCopy returns, while the points go through __ArrayCopy.__MOVE into
		/// this instance's already allocated LinePoints.
		/// </summary>
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			var __GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
			
			var __obj = (LineShape)(obj);
			this.DrawRequest = (PointList)(__obj.DrawRequest.__getDeepCopy(GlobalContext));
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(__obj.LinePoints, this.LinePoints, GlobalContext);
			this.Immediate = __obj.Immediate;
		}
		
		/// <summary>
		/// Reinitialises every field through __init; initRetains and inCopyCode are not read, and
		/// the result is a default bool, so it always returns false.
		/// </summary>
		public virtual bool ResetState(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			
			var __result = new bool();
			return __result;
		}

		public virtual void Cleanup(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}
		
		/// <summary>
		/// Describes a rectangle one unit wide from the four corner slots: x = 10, yStart = 20,
		/// yEnd = 50 gives (10,20), (10,50), (11,20) and (11,50). (short)(x + 1) wraps, so x =
		/// 32767 gives a right edge of -32768.
		/// </summary>
		public virtual void DrawVerticalLine(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement element, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, short x, short yStart, short yEnd, long color, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			var __GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
			var slots = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			var look = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			var colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			
			// The mask keeps only the low 32 bits of color, so 0x1_00FF0000 becomes 0x00FF0000;
			// SecondaryColor is set on both paths, PrimaryColor only on the stroke path.
			colors.SecondaryColor = color & 0xFFFFFFFF;
			// ValueB stays 5 on the frame path and is set to 0 before the stroke path draws.
			look.ValueB = 5;
			
			slots.Items[(int)__GlobalContext.Visuelembase.Constants2.CornerTopLeft].X = x;
			slots.Items[(int)__GlobalContext.Visuelembase.Constants2.CornerTopLeft].Y = yStart;
			
			slots.Items[(int)__GlobalContext.Visuelembase.Constants2.CornerBottomLeft].X = x;
			slots.Items[(int)__GlobalContext.Visuelembase.Constants2.CornerBottomLeft].Y = yEnd;
			
			slots.Items[(int)__GlobalContext.Visuelembase.Constants2.CornerTopRight].X = (short)(x + 1);
			slots.Items[(int)__GlobalContext.Visuelembase.Constants2.CornerTopRight].Y = yStart;
			
			slots.Items[(int)__GlobalContext.Visuelembase.Constants2.CornerBottomRight].X = (short)(x + 1);
			slots.Items[(int)__GlobalContext.Visuelembase.Constants2.CornerBottomRight].Y = yEnd;
			
			// The frame path uses the raw corners; the other path first shifts them through
			// GetRegionOffset and then strokes only the left edge.
			if (Immediate) {
				element.DrawElementFrame(slots, 0, look, colors, clientData, clientData.PaintBuffer, GlobalContext);
			} else {
				// The returned ChildSlots replaces the local one, so the corners read below are
				// the shifted ones, not the raw x and y values.
				slots = clientData.GlobalData.ChartMath.GetRegionOffset(slots, GlobalContext);
				look.ValueB = 0;
				// Deep copies keep LinePoints apart from the slots object; the top-left and
				// bottom-left corners become the start and end, giving a vertical segment at the
				// shifted x.
				LinePoints[0] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(slots.Items[(int)__GlobalContext.Visuelembase.Constants2.CornerTopLeft].__getDeepCopy(GlobalContext));
				LinePoints[1] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(slots.Items[(int)__GlobalContext.Visuelembase.Constants2.CornerBottomLeft].__getDeepCopy(GlobalContext));
				// Count and Points are set together so that DrawRequest covers exactly the two
				// entries just written.
				DrawRequest.Count = (short)2;
				DrawRequest.Points = LinePoints;
				colors.PrimaryColor = color & 0xFFFFFFFF;
				element.DrawPolygonEdges(DrawRequest, 0, look, colors, true, true, clientData, clientData.PaintBuffer, GlobalContext);
			}
		}
		
		/// <summary>
		/// colors and look are replaced by the objects __getDeepCopy returns, so DrawPolygonEdges
		/// gets those rather than the caller's instances. Immediate is not consulted and no
		/// GetRegionOffset shift is applied, so start and end are used as given. The result is a
		/// default bool and is always false.
		/// </summary>
		public virtual bool DrawLine(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint start, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint end, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement element, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			colors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)colors.__getDeepCopy(GlobalContext);
			look = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)look.__getDeepCopy(GlobalContext);
			
			var __result = new bool();
			// Deep-copying start and end means later changes to the caller's points do not alter
			// the stored line.
			this.LinePoints[0] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)start.__getDeepCopy(GlobalContext);
			this.LinePoints[1] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)end.__getDeepCopy(GlobalContext);
			DrawRequest.Count = (short)2;
			DrawRequest.Points = LinePoints;
			element.DrawPolygonEdges(DrawRequest, 0, look, colors, true, true, clientData, clientData.PaintBuffer, GlobalContext);
			return __result;
		}

		/// <summary>
		/// Describes a rectangle one unit tall: y = 5, xStart = 0, xEnd = 40 gives corners (0,5),
		/// (0,6), (40,5) and (40,6). (short)(y + 1) wraps when y is 32767.
		/// </summary>
		public virtual void DrawHorizontalLine(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement element, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, short y, short xStart, short xEnd, long color, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			var __GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
			var slots = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			var look = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			var colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			
			colors.SecondaryColor = color & 0xFFFFFFFF;
			look.ValueB = 5;
			
			slots.Items[(int)__GlobalContext.Visuelembase.Constants2.CornerTopLeft].X = xStart;
			slots.Items[(int)__GlobalContext.Visuelembase.Constants2.CornerTopLeft].Y = y;
			
			slots.Items[(int)__GlobalContext.Visuelembase.Constants2.CornerBottomLeft].X = xStart;
			slots.Items[(int)__GlobalContext.Visuelembase.Constants2.CornerBottomLeft].Y = (short)(y + 1);
			
			slots.Items[(int)__GlobalContext.Visuelembase.Constants2.CornerTopRight].X = xEnd;
			slots.Items[(int)__GlobalContext.Visuelembase.Constants2.CornerTopRight].Y = y;
			
			slots.Items[(int)__GlobalContext.Visuelembase.Constants2.CornerBottomRight].X = xEnd;
			slots.Items[(int)__GlobalContext.Visuelembase.Constants2.CornerBottomRight].Y = (short)(y + 1);
			
			if (Immediate) {
				element.DrawElementFrame(slots, 0, look, colors, clientData, clientData.PaintBuffer, GlobalContext);
			} else {
				slots = clientData.GlobalData.ChartMath.GetRegionOffset(slots, GlobalContext);
				look.ValueB = 0;
				// Unlike the vertical helper, start and end here are the shifted top-left and
				// top-right corners, so the stroke runs along row y.
				LinePoints[0] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(slots.Items[(int)__GlobalContext.Visuelembase.Constants2.CornerTopLeft].__getDeepCopy(GlobalContext));
				LinePoints[1] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(slots.Items[(int)__GlobalContext.Visuelembase.Constants2.CornerTopRight].__getDeepCopy(GlobalContext));
				DrawRequest.Count = (short)2;
				DrawRequest.Points = LinePoints;
				colors.PrimaryColor = color & 0xFFFFFFFF;
				element.DrawPolygonEdges(DrawRequest, 0, look, colors, true, true, clientData, clientData.PaintBuffer, GlobalContext);
			}
		}
	}
}
