/*
 * Measures the extent of drawing commands instead of rendering them: draw calls that carry a
 * region or polygon hand it to IncludeRectangle or IncludePolygon, which pass each point to
 * IncludePoint, and IncludePoint widens the shared MinX, MaxX, MinY and MaxY bounds. A caller runs
 * Initialize first so the bounds start at their sentinel values, replays drawing through the
 * handler methods, then reads GetHeight and GetWidth. Several draw calls, such as DrawLabel,
 * DrawTable, DrawPixel and DrawPolyline, change no state and just return false. Copying goes
 * through __getDeepCopy, which builds a fresh instance and pulls the five fields across with
 * __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{
  using PELTELOR.ElreVia.ConvertedIECCode;
  using __Generated.__Predefined;

  public class MeterElement7 : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IExtendedElementHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisualElementHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.IVisuValueProvider
  {
    /// <summary>
    /// The four bounds form the running box of the points seen since the last Initialize or __init;
    /// IncludePoint only widens them and nothing in this class narrows them again except those two
    /// resets.
    /// </summary>
    public short MinX;

    public short MaxX;

    public short MinY;

    public short MaxY;

    public bool IsBounded;

    /// <summary>
    /// Construction runs Reset, which calls __init, so a new instance starts with all bounds at
    /// zero rather than at the Initialize sentinels; without a later Initialize the origin stays
    /// inside the box. For example, including only (5, 5) after construction leaves MinX and MinY
    /// at 0 and gives a height of 5 instead of 0.
    /// </summary>
    public MeterElement7(IGlobalContext GlobalContext) 
    {
      __GlobalContext @__globalContext = (__GlobalContext)GlobalContext;
      this.Reset(false, false, GlobalContext);
    }

    public virtual void __init(IGlobalContext GlobalContext) 
    {
      __GlobalContext @__globalContext = (__GlobalContext)GlobalContext;
      this.MinX = 0;
      this.MaxX = 0;
      this.MinY = 0;
      this.MaxY = 0;
      this.IsBounded = false;
    }

    public virtual object __getDeepCopy(IGlobalContext GlobalContext) 
    {
      __GlobalContext @__globalContext = (__GlobalContext)GlobalContext;
			// Constructing the copy already zeroes its fields, and __MOVE then overwrites all
			// five, so the copy ends with exactly this instance's bounds and flag.
			MeterElement7 @__tmp = new MeterElement7(GlobalContext);
      @__tmp.__MOVE(this, GlobalContext);
      return @__tmp;
    }

    public virtual void __MOVE(object obj, IGlobalContext GlobalContext) 
    {
      // The cast means obj must be a MeterElement7 or a subclass, otherwise an
      // InvalidCastException is raised; the fields are shorts and a bool, so plain assignment
      // copies their values.
      MeterElement7 @__tmp = (MeterElement7)obj;
      this.MinX = @__tmp.MinX;
      this.MaxX = @__tmp.MaxX;
      this.MinY = @__tmp.MinY;
      this.MaxY = @__tmp.MaxY;
      this.IsBounded = @__tmp.IsBounded;
    }

    public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) 
    {
      // Whatever the two flags, Reset reinitialises through __init and returns false; a subclass
      // overriding __init also changes what the constructor and Reset do.
      this.__init(GlobalContext);
      bool Reset = false;
      return Reset;
    }

    public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement CloneSummary(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement element, IGlobalContext GlobalContext) 
    {
			// The result is a newly constructed ZoomableElement on every call, not the element
			// passed in.
			element = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement)element.__getDeepCopy(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement CloneSummary = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
      return CloneSummary;
    }

    public virtual bool DrawCharText(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots region, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings font, char[] text, bool textFlag, long textFlags, bool clip, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, IGlobalContext GlobalContext) 
    {
			// Text is measured only by its region: the region's four items enter the bounds, while
			// font, text, flags and clip do not affect them, and false is returned.
			region = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)region.__getDeepCopy(GlobalContext);
			font = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)font.__getDeepCopy(GlobalContext);
      bool DrawCharText = false;
      this.IncludeRectangle(region, GlobalContext);
      return DrawCharText;
    }

    public virtual float GetWidth(IGlobalContext GlobalContext) 
    {
      float GetWidth = 0.0f;
      // GetWidth returns the vertical spread MaxY - MinY; with points (0, 0) and (40, 10) included
      // after Initialize it gives 10, while GetHeight gives 40. The short subtraction is done in
      // int, so the untouched sentinels after Initialize give -32768 - 32767 = -65535 instead of
      // wrapping around.
      GetWidth = (float)(this.MaxY - this.MinY);
      return GetWidth;
    }

    public virtual bool DrawRegionEdges(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots region, short lineWidth, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors, bool clip, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, IGlobalContext GlobalContext) 
    {
			// Only the region's four items widen the box; line width, look and colours are copied
			// but never read, so a thick outline does not add to the measured extent.
			region = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)region.__getDeepCopy(GlobalContext);
			look = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)look.__getDeepCopy(GlobalContext);
			colors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)colors.__getDeepCopy(GlobalContext);
      bool DrawRegionEdges = false;
      this.IncludeRectangle(region, GlobalContext);
      return DrawRegionEdges;
    }

    public virtual void IncludePolygon(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList polygon, IGlobalContext GlobalContext) 
    {
			polygon = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList)polygon.__getDeepCopy(GlobalContext);
      // Points 0 through Count - 1 are passed to IncludePoint in order; with Count 0 the test 0 <=
      // -1 fails at once and the bounds stay unchanged. The index is a short, and Points must hold
      // at least Count entries.
      short __FOR_0__INDEX;
      __FOR_0__INDEX = 0;
      while ((__FOR_0__INDEX <= (polygon.Count - 1))) 
      {
        this.IncludePoint(polygon.Points[__FOR_0__INDEX], GlobalContext);
        __FOR_0__INDEX += (short)1;
      }
    }

    public virtual bool DrawStyledRegion(bool fill, bool frame, short lineWidth, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots region, bool clip, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeValues times, IGlobalContext GlobalContext) 
    {
			// Fill, frame, line width and times have no effect here; only the region's four items
			// reach the bounds.
			region = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)region.__getDeepCopy(GlobalContext);
      bool DrawStyledRegion = false;
      this.IncludeRectangle(region, GlobalContext);
      return DrawStyledRegion;
    }

    public virtual bool DrawPixel(short value, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, IGlobalContext GlobalContext) 
    {
      // Takes no point argument, so the bounds stay as they are; the result is false.
      bool DrawPixel = false;
      return DrawPixel;
    }

    public virtual bool DrawTable(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString format, short count, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString[] columns, bool flag, long flags, long options, ShortWrapper result, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, IGlobalContext GlobalContext) 
    {
      // Text and format are copied, result is left untouched and no point is included, so table
      // output never changes the measured extent.
      text = text.__getDeepCopy();
      format = format.__getDeepCopy();
      bool DrawTable = false;
      return DrawTable;
    }

    public virtual bool DrawPolygonEdges(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList polygon, short lineWidth, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors, bool clip, bool closed, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, IGlobalContext GlobalContext) 
    {
			// Every polygon point is included regardless of closed or lineWidth; closing the
			// outline adds no new point, so the box is the same either way.
			polygon = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList)polygon.__getDeepCopy(GlobalContext);
			look = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)look.__getDeepCopy(GlobalContext);
			colors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)colors.__getDeepCopy(GlobalContext);
      bool DrawPolygonEdges = false;
      this.IncludePolygon(polygon, GlobalContext);
      return DrawPolygonEdges;
    }

    public virtual object GetObjectValue(long id, IGlobalContext GlobalContext) 
    {
      // Returns null for every id.
      object GetObjectValue = null;
      return GetObjectValue;
    }

    public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement GetDrawContext(IGlobalContext GlobalContext) 
    {
			// A new ZoomableElement is built on each call, so callers do not receive any state
			// held by this instance.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement GetDrawContext = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
      return GetDrawContext;
    }

    public virtual bool DrawOffsetFrame(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, IGlobalContext GlobalContext) 
    {
      bool DrawOffsetFrame = false;
      return DrawOffsetFrame;
    }

    public virtual bool DrawPolygon(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList polygon, short lineWidth, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, IGlobalContext GlobalContext) 
    {
			// Same bound update as DrawPolygonEdges: all points included, styling not read, false
			// returned.
			polygon = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList)polygon.__getDeepCopy(GlobalContext);
			look = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)look.__getDeepCopy(GlobalContext);
			colors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)colors.__getDeepCopy(GlobalContext);
      bool DrawPolygon = false;
      this.IncludePolygon(polygon, GlobalContext);
      return DrawPolygon;
    }

    public virtual bool DrawLabel(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString label, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString format, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, IGlobalContext GlobalContext) 
    {
      bool DrawLabel = false;
      return DrawLabel;
    }

    public virtual bool DrawPolyline(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList points, IGlobalContext GlobalContext) 
    {
			// Unlike DrawPolygon, the polyline's points are copied but not passed to IncludePoint,
			// so this call leaves the bounds as they are.
			points = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList)points.__getDeepCopy(GlobalContext);
      bool DrawPolyline = false;
      return DrawPolyline;
    }

    public virtual bool DrawText(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots region, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings font, char[] text, bool textFlag, long textFlags, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, IGlobalContext GlobalContext) 
    {
			// Behaves like DrawCharText without the clip argument: only the region's four items
			// are included.
			region = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)region.__getDeepCopy(GlobalContext);
			font = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)font.__getDeepCopy(GlobalContext);
      bool DrawText = false;
      this.IncludeRectangle(region, GlobalContext);
      return DrawText;
    }

    public virtual bool DrawRegion(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots region, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, IGlobalContext GlobalContext) 
    {
			region = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)region.__getDeepCopy(GlobalContext);
      bool DrawRegion = false;
      // Reports true without including the region; DrawRegion and DrawPolygonFill are the two draw
      // calls here that return true.
      DrawRegion = true;
      return DrawRegion;
    }

    public virtual bool DrawHandleOutline(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rectangle, bool flag1, bool flag2, bool flag3, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, IGlobalContext GlobalContext) 
    {
			// Point and rectangle are copied but not included, so the bounds stay unchanged; the
			// result is false.
			point = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)point.__getDeepCopy(GlobalContext);
			rectangle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)rectangle.__getDeepCopy(GlobalContext);
      bool DrawHandleOutline = false;
      return DrawHandleOutline;
    }

    public virtual void Initialize(IGlobalContext GlobalContext) 
    {
      // Each minimum starts at the largest short and each maximum at the smallest, so the first
      // IncludePoint replaces all four: for point (10, 5), 10 > -32768 sets MaxX and 10 < 32767
      // sets MinX, giving a zero-size box at that point. Call this before each measuring pass,
      // since the bounds otherwise carry over from earlier draws.
      this.MinX = 32767;
      this.MaxX = -32768;
      this.MinY = 32767;
      this.MaxY = -32768;
      this.IsBounded = false;
    }

    public virtual float GetHeight(IGlobalContext GlobalContext) 
    {
      float GetHeight = 0.0f;
      // Returns the horizontal spread MaxX - MinX as a float; the same int arithmetic as GetWidth
      // applies, so an empty pass after Initialize gives -65535.
      GetHeight = (float)(this.MaxX - this.MinX);
      return GetHeight;
    }

    public virtual bool DrawElementFrame(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots region, short lineWidth, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, IGlobalContext GlobalContext) 
    {
			// Like DrawRegionEdges, only the region's four items widen the box, and the frame's
			// line width and styling do not.
			region = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)region.__getDeepCopy(GlobalContext);
			look = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)look.__getDeepCopy(GlobalContext);
			colors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)colors.__getDeepCopy(GlobalContext);
      bool DrawElementFrame = false;
      this.IncludeRectangle(region, GlobalContext);
      return DrawElementFrame;
    }

    public virtual bool IncludeRectangle(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots region, IGlobalContext GlobalContext) 
    {
			region = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)region.__getDeepCopy(GlobalContext);
      bool IncludeRectangle = false;
      short __FOR_0__INDEX;
      __FOR_0__INDEX = 0;
      // Items 0 to 3 of the region are visited, so region must supply items at those four indices;
      // any items beyond index 3 are not included. The result is always false.
      while ((__FOR_0__INDEX <= 3)) 
      {
        this.IncludePoint(region.Items[__FOR_0__INDEX], GlobalContext);
        __FOR_0__INDEX += (short)1;
      }
      return IncludeRectangle;
    }

    public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots GetRegionOffset(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots region, IGlobalContext GlobalContext) 
    {
			region = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)region.__getDeepCopy(GlobalContext);
			// Returns a new default ChildSlots; the copied region does not influence the result.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots GetRegionOffset = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
      return GetRegionOffset;
    }

    public virtual bool IncludePoint(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point, IGlobalContext GlobalContext) 
    {
			point = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)point.__getDeepCopy(GlobalContext);
      bool IncludePoint = false;
      // The four tests are independent rather than else-if, so one point can set both the minimum
      // and the maximum of an axis, which is what lets the first point after Initialize replace
      // the sentinels. A coordinate equal to a current bound changes nothing, and the result is
      // always false.
      if ((point.X > this.MaxX)) 
      {
        this.MaxX = point.X;
      }

      if ((point.X < this.MinX)) 
      {
        this.MinX = point.X;
      }

      if ((point.Y > this.MaxY)) 
      {
        this.MaxY = point.Y;
      }

      if ((point.Y < this.MinY)) 
      {
        this.MinY = point.Y;
      }

      return IncludePoint;
    }

    public virtual bool DrawOffsetPoint(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, IGlobalContext GlobalContext) 
    {
      bool DrawOffsetPoint = false;
      return DrawOffsetPoint;
    }

    public virtual void Finish(IGlobalContext GlobalContext) 
    {
    }

    public virtual bool DrawHandleFrame(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rectangle, bool flag1, bool flag2, bool flag3, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, IGlobalContext GlobalContext) 
    {
			point = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)point.__getDeepCopy(GlobalContext);
			rectangle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)rectangle.__getDeepCopy(GlobalContext);
      bool DrawHandleFrame = false;
      return DrawHandleFrame;
    }

    public virtual bool DrawElementHandle(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rectangle, IGlobalContext GlobalContext) 
    {
      bool DrawElementHandle = false;
      return DrawElementHandle;
    }

    public virtual bool DrawPolygonFill(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList polygon, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, short mode, IGlobalContext GlobalContext) 
    {
			polygon = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList)polygon.__getDeepCopy(GlobalContext);
      bool DrawPolygonFill = false;
      // Returns true but, unlike DrawPolygon, includes no points, so a fill on its own leaves the
      // bounds unchanged.
      DrawPolygonFill = true;
      return DrawPolygonFill;
    }

    public virtual bool DrawTextRegion(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings font, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, IGlobalContext GlobalContext) 
    {
      bool DrawTextRegion = false;
      return DrawTextRegion;
    }

    public virtual bool DrawFormattedTable(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString format, short count, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString[] columns, bool flag, long flags, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextRecord record, long options, ShortWrapper result, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, IGlobalContext GlobalContext) 
    {
      // Like DrawTable, the inputs are copied, result is not written and no point is included.
      text = text.__getDeepCopy();
      format = format.__getDeepCopy();
			record = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextRecord)record.__getDeepCopy(GlobalContext);
      bool DrawFormattedTable = false;
      return DrawFormattedTable;
    }

    public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ResolveVisuHandle(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point, IGlobalContext GlobalContext) 
    {
			// Returns a new VisuPoint on each call rather than the point passed in.
			point = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)point.__getDeepCopy(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ResolveVisuHandle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
      return ResolveVisuHandle;
    }
  }
}
