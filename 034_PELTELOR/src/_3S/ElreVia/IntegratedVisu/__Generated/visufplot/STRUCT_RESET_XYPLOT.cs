using _3S.ElreVia.ConvertedIECCode;
namespace _3S.ElreVia.IntegratedVisu.__Generated.visufplot
{
public class PlotSeriesBase2 : PlotSeriesBase
{
  public PlotVector[] Vertices;
  public short VertexCount;
  public short AxisIndex;
  public short LineMode;
  public short FillStyle;
  public long LineColor;
  public short OriginY;
  public bool UseOriginY;
  public float ScaleValue;
  public GradientColor Gradient;
  public short MaxVertices;
  public PlotSeriesBase2(global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext):base(GlobalContext){
    _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext __3sct_GC = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext) GlobalContext;
    Reset(false, false, GlobalContext);
  }
  public override void __init(global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
    base.__init(GlobalContext);
    _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext __3sct_GC = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext) GlobalContext;
    int[] dimensions = {((int) 101)};
    Vertices = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_44(dimensions, GlobalContext);
    for (int i = ((int) 0); i < ((int) 101); i += 1) {
      Vertices[i] = new PlotVector(GlobalContext);
    }
    VertexCount = ((short) 0);
    AxisIndex = ((short) 1);
    LineMode = ((short) 0);
    FillStyle = ((short) 0);
    LineColor = 0L;
    OriginY = ((short) 0);
    UseOriginY = false;
    ScaleValue = ((float) 0);
    Gradient = new GradientColor(GlobalContext);
    // Kept below the 101-slot array size so that FlushVertices can append its two baseline
    // vertices after a full buffer. With 98 data vertices the fill polygon uses slots 0 to 99.
    MaxVertices = ((short) 98);
  }
  public override object __getDeepCopy(global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
    _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext __3sct_GC = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext) GlobalContext;
    PlotSeriesBase2 @__3sctReturnVariable_0 = new PlotSeriesBase2(GlobalContext);
    @__3sctReturnVariable_0.__MOVE(this, GlobalContext);
    return @__3sctReturnVariable_0;
  }
  public override void __MOVE(object obj, global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
    PlotSeriesBase2 source = (PlotSeriesBase2) obj;
    Owner = source.Owner;
    OwnedPen = source.OwnedPen.__getDeepCopy(GlobalContext) as PlotPen;
    Pen = source.Pen;
    Data = source.Data;
    ExtendedData = source.ExtendedData;
    UsesExtendedData = source.UsesExtendedData;
    _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.Vertices, Vertices, GlobalContext);
    VertexCount = source.VertexCount;
    AxisIndex = source.AxisIndex;
    LineMode = source.LineMode;
    FillStyle = source.FillStyle;
    LineColor = source.LineColor;
    OriginY = source.OriginY;
    UseOriginY = source.UseOriginY;
    ScaleValue = ((float) source.ScaleValue);
    Gradient = source.Gradient.__getDeepCopy(GlobalContext) as GradientColor;
    MaxVertices = source.MaxVertices;
  }
  public override bool Reset(bool initRetains, bool inCopyCode, global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
    __init(GlobalContext);
    bool @__3sctReturnVariable_0 = false;
    return @__3sctReturnVariable_0;
  }
  public override void Release(global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
  }
  public virtual void FlushVertices(global::_3S.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext drawContext, global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
    _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext __3sct_GC = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext) GlobalContext;
    global::_3S.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext4 drawContext4 = null;
    global::_3S.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext5 drawContext5 = null;
    SolidBrush brush = new SolidBrush(GlobalContext);
    float baseY = ((float) 0);
    long fillColor = 0L;
    short index = ((short) 0);
    // An empty buffer draws nothing. This also keeps VertexCount - 1 from indexing slot -1.
    if ((VertexCount > ((short) 0))) {
      if ((0 != (((drawContext5 = (drawContext as global::_3S.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext5)) != null) ? 1 : 0))) {
        if ((LineMode == ((short) 1))) {
          // When UseOriginY is set, the fill runs to the limit-derived ScaleValue (a screen Y that
          // Draw sets) rather than to the axis origin.
          if (UseOriginY) {
            baseY = ((float) ScaleValue);
          } else {
            baseY = ((float) OriginY);
          }
          // The fill colour uses all 32 bits of LineColor, so the alpha byte set in Draw controls
          // how transparent the fill is.
          fillColor = (LineColor & 4294967295L /* DWORD#16#FFFFFFFF */);
          // The closing pair of baseline vertices goes in slots VertexCount and VertexCount+1
          // without being counted, so the line draw below still uses only VertexCount points. This
          // needs two free slots past the data; with 101 slots and MaxVertices 98 there is always
          // room.
          Vertices[VertexCount].X = ((float) Vertices[(VertexCount - ((short) 1))].X);
          Vertices[VertexCount].Y = ((float) baseY);
          // The polygon is closed by dropping from the last vertex to the baseline, running back
          // along it to the first vertex's X, and then up again.
          Vertices[(VertexCount + ((short) 1))].X = ((float) Vertices[((short) 0)].X);
          Vertices[(VertexCount + ((short) 1))].Y = ((float) baseY);
          if ((FillStyle == FillStyles.Solid)) {
            brush.SetColor(fillColor, GlobalContext);
            // The count passed is VertexCount + 2 so that the two baseline vertices are included
            // in the fill, but not in the outline drawn afterwards.
            drawContext5.FillPolygon2(FillStyles.Solid, brush, 0L, 0L, null, Vertices, ((short) (VertexCount + 2)), ((short) 1), true, GlobalContext);
          } else if ((FillStyle == FillStyles.Gradient)) {
            brush.SetColor(0L, GlobalContext);
            drawContext5.FillPolygon2(FillStyles.Gradient, brush, 0L, 5L, Gradient, Vertices, ((short) (VertexCount + 2)), ((short) 1), true, GlobalContext);
          }
        }
      }
      // The fill is drawn before the line so that the line stays visible on top of it.
      if ((0 != (((drawContext4 = (drawContext as global::_3S.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext4)) != null) ? 1 : 0))) {
        drawContext4.DrawPolygon2(Pen, Vertices, VertexCount, AxisIndex, GlobalContext);
      } else {
        drawContext.DrawPolygon(Pen, Vertices, VertexCount, GlobalContext);
      }
      for (index = ((short) 0); index <= (VertexCount - ((short) 1)); index++) {
        Owner.ris(drawContext, Vertices[index], Pen.GetColor(GlobalContext), GlobalContext);
      }
      // Resetting the count empties the buffer, so each vertex is drawn once and the next run
      // starts fresh.
      VertexCount = ((short) 0);
    }
  }
  public virtual void AddVertex(global::_3S.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext drawContext, PlotVector vertex, float value, global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
    _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext __3sct_GC = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext) GlobalContext;
    // Copied so that later changes to the caller's vertex object do not alter the stored vertex.
    vertex = (PlotVector) vertex.__getDeepCopy(GlobalContext);
    bool isValid = false;
    isValid = (!(GlobalContext as _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.Rjc.rmy.IsNullValue((float) value, GlobalContext));
    if (isValid) {
      // The buffer is flushed only when it is exactly full, so VertexCount must never be allowed
      // to pass MaxVertices by another path.
      if ((VertexCount == MaxVertices)) {
        FlushVertices(drawContext, GlobalContext);
        // After a flush VertexCount is 0, so the last vertex of the flushed run is copied to slot
        // 0. The next run then starts where the previous one ended and the drawn line has no gap
        // at the split.
        Vertices[VertexCount] = Vertices[(MaxVertices - ((short) 1))].__getDeepCopy(GlobalContext) as PlotVector;
        VertexCount++;
      }
      Vertices[VertexCount] = vertex.__getDeepCopy(GlobalContext) as PlotVector;
      VertexCount++;
    } else {
      // A null value (positive infinity, per NullValueHandler) ends the current run, so the line
      // breaks instead of joining across the gap. Nothing is carried over, unlike the full-buffer
      // case.
      FlushVertices(drawContext, GlobalContext);
    }
  }
  public virtual void ApplyParameters(PlotConfig config, global::_3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D transform, global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
    config = (PlotConfig) config.__getDeepCopy(GlobalContext);
    global::_3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D3 transform3 = null;
    Plot plot = new Plot(GlobalContext);
    AxisIndex = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.USINT_TO_INT(config.Scale);
    LineMode = config.LineWidth;
    FillStyle = config.Count;
    // Only the low 32 bits are kept, so LineColor always fits an unsigned 32-bit colour value.
    LineColor = (config.Timestamp & 4294967295L /* DWORD#16#FFFFFFFF */);
    Gradient = (GradientColor) config.GradientColor.__getDeepCopy(GlobalContext);
    if ((config.Mode == ((short) 1))) {
      // UseOriginY is only changed when Mode is 1; otherwise it keeps whatever value it already
      // had.
      UseOriginY = plot.CompareBounds(config, GlobalContext);
    }
    if ((0 != (((transform3 = (transform as global::_3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D3)) != null) ? 1 : 0))) {
      OriginY = transform3.GetOriginAxisY(GlobalContext);
    } else {
      // Fixed origin Y, used when the transform cannot report an axis origin.
      OriginY = ((short) 1000);
    }
  }
}
public class PlotLineSeries : PlotSeriesBase2, IPlotDrawable
{
  public PlotLineSeries(global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext):base(GlobalContext){
    _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext __3sct_GC = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext) GlobalContext;
    Reset(false, false, GlobalContext);
  }
  public override void __init(global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
    base.__init(GlobalContext);
    _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext __3sct_GC = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext) GlobalContext;
  }
  public override object __getDeepCopy(global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
    _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext __3sct_GC = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext) GlobalContext;
    PlotLineSeries @__3sctReturnVariable_0 = new PlotLineSeries(GlobalContext);
    @__3sctReturnVariable_0.__MOVE(this, GlobalContext);
    return @__3sctReturnVariable_0;
  }
  public override void __MOVE(object obj, global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
    PlotLineSeries source = (PlotLineSeries) obj;
    Owner = source.Owner;
    OwnedPen = source.OwnedPen.__getDeepCopy(GlobalContext) as PlotPen;
    Pen = source.Pen;
    Data = source.Data;
    ExtendedData = source.ExtendedData;
    UsesExtendedData = source.UsesExtendedData;
    _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.Vertices, Vertices, GlobalContext);
    VertexCount = source.VertexCount;
    AxisIndex = source.AxisIndex;
    LineMode = source.LineMode;
    FillStyle = source.FillStyle;
    LineColor = source.LineColor;
    OriginY = source.OriginY;
    UseOriginY = source.UseOriginY;
    ScaleValue = ((float) source.ScaleValue);
    Gradient = source.Gradient.__getDeepCopy(GlobalContext) as GradientColor;
    MaxVertices = source.MaxVertices;
  }
  public override bool Reset(bool initRetains, bool inCopyCode, global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
    __init(GlobalContext);
    bool @__3sctReturnVariable_0 = false;
    return @__3sctReturnVariable_0;
  }
  public virtual DataPoint InterpolateVertex(DataPoint start, DataPoint end, float boundary, global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
    _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext __3sct_GC = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext) GlobalContext;
    start = (DataPoint) start.__getDeepCopy(GlobalContext);
    end = (DataPoint) end.__getDeepCopy(GlobalContext);
    DataPoint result = new DataPoint(GlobalContext);
    DataPoint difference = new DataPoint(GlobalContext);
    float factor = ((float) 0);
    difference = (GlobalContext as _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.rnu(end, start, GlobalContext);
    // For a horizontal segment the factor stays 0 and the result is the start point. This avoids
    // dividing by zero when both ends share one Y value.
    if ((!(difference.YValue == ((float) 0)))) {
      // This is the fraction of the way from start to end at which Y reaches the boundary. For
      // example, start 10, end 30 and boundary 15 give (15 - 10) / 20 = 0.25.
      factor = ((float) ((boundary - start.YValue) / difference.YValue));
    }
    result = (GlobalContext as _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.rnv(start, (GlobalContext as _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.rnw((float) factor, difference, GlobalContext), GlobalContext);
    return result;
  }
  public override void Release(global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
  }
  public virtual void Draw(global::_3S.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext drawContext, global::_3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D transform, PlotConfig config, global::_3S.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis axis, global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
    _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext __3sct_GC = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext) GlobalContext;
    config = (PlotConfig) config.__getDeepCopy(GlobalContext);
    global::_3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D2 transform2 = null;
    DataPoint point = new DataPoint(GlobalContext);
    DataPoint previousPoint = new DataPoint(GlobalContext);
    DataPoint lowerCrossing = new DataPoint(GlobalContext);
    DataPoint upperCrossing = new DataPoint(GlobalContext);
    PlotVector vertex = new PlotVector(GlobalContext);
    PlotVector previousVertex = new PlotVector(GlobalContext);
    PlotVector lowerCrossingVertex = new PlotVector(GlobalContext);
    PlotVector upperCrossingVertex = new PlotVector(GlobalContext);
    PlotVector crossingVertex = new PlotVector(GlobalContext);
    PlotVector upperBoundVertex = new PlotVector(GlobalContext);
    PlotVector lowerBoundVertex = new PlotVector(GlobalContext);
    PlotVector centerVertex = new PlotVector(GlobalContext);
    short region = ((short) 0);
    short previousRegion = ((short) 0);
    int count = 0;
    int index = 0;
    int firstIndex = 0;
    ApplyParameters(config, transform, GlobalContext);
    if ((0 != (((transform2 = (transform as global::_3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D2)) != null) ? 1 : 0))) {
      BindData(config.Data, GlobalContext);
      count = config.Data.GetCount(GlobalContext);
      point.XValue = 0L;
      point.YValue = ((float) config.UpperBound.kcy);
      upperBoundVertex = (PlotVector) transform2.ApplyToPoint2(point, GlobalContext);
      point.YValue = ((float) config.LowerBound.kcy);
      lowerBoundVertex = (PlotVector) transform2.ApplyToPoint2(point, GlobalContext);
      if (config.UpperBound.rhx & config.LowerBound.rhx) {
        // The midpoint between the two limits. For example, lower 20 and upper 80 give (20 - 80) /
        // 2 + 80 = 50.
        point.YValue = ((float) ((config.LowerBound.kcy - config.UpperBound.kcy) / 2f));
        point.YValue = ((float) (point.YValue + config.UpperBound.kcy));
        centerVertex = (PlotVector) transform2.ApplyToPoint2(point, GlobalContext);
      }
      if ((count != 0)) {
        Pen.ApplyConfig(config.PenConfig, GlobalContext);
        firstIndex = 0;
        previousPoint = GetPoint(firstIndex, GlobalContext);
        // Leading null values are skipped. If every value is null, the loop stops at count and
        // GetPoint is called with index count.
        while (((GlobalContext as _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.Rjc.rmy.IsNullValue((float) previousPoint.YValue, GlobalContext) & firstIndex < count)) {
          firstIndex += 1;
          previousPoint = GetPoint(firstIndex, GlobalContext);
        }
        // The main loop starts at the point after the first non-null point, because that point is
        // added to the buffer directly.
        firstIndex += 1;
        previousVertex = (PlotVector) transform2.ApplyToPoint2(previousPoint, GlobalContext);
        previousRegion = (GlobalContext as _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.rlw((float) previousPoint.YValue, config, GlobalContext);
        Pen.SetColor((GlobalContext as _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.rls(previousRegion, config, GlobalContext), GlobalContext);
        if ((previousRegion == ((short) 1))) {
          Gradient.Source.agp = (config.GradientColor.Source.agp & 4294967295L /* DWORD#16#FFFFFFFF */);
          Gradient.Source.qv = (config.GradientColor.Source.agp & 4294967295L /* DWORD#16#FFFFFFFF */);
          LineColor = (config.Timestamp & 4294967295L /* DWORD#16#FFFFFFFF */);
        } else {
          Gradient.Source.agp = ((GlobalContext as _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.rls(previousRegion, config, GlobalContext) & 4294967295L /* DWORD#16#FFFFFFFF */);
          Gradient.Source.qv = ((GlobalContext as _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.rls(previousRegion, config, GlobalContext) & 4294967295L /* DWORD#16#FFFFFFFF */);
          LineColor = (Pen.GetColor(GlobalContext) & 4294967295L /* DWORD#16#FFFFFFFF */);
          // The RGB bytes come from the region pen colour and the alpha byte from the configured
          // colour. The fill therefore keeps the configured transparency whatever the region
          // colour is.
          LineColor = ((LineColor & 16777215L /* DWORD#16#FFFFFF */ | config.Timestamp & 4278190080L /* DWORD#16#FF000000 */) & 4294967295L /* DWORD#16#FFFFFFFF */);
        }
        VertexCount = ((short) 0);
        AddVertex(drawContext, previousVertex, ((float) previousPoint.YValue), GlobalContext);
        // ScaleValue is the fill baseline. It is the midpoint when both limits are active, else
        // whichever single limit applies, and otherwise the upper limit vertex.
        if ((config.UpperBound.rhx & config.LowerBound.rhx)) {
          ScaleValue = ((float) centerVertex.Y);
        } else if (config.LowerBound.rhx) {
          ScaleValue = ((float) lowerBoundVertex.Y);
        } else {
          ScaleValue = ((float) upperBoundVertex.Y);
        }
        index = firstIndex;
        while ((index <= (count - ((int) 1)))) {
          point = GetPoint(index, GlobalContext);
          vertex = (PlotVector) transform2.ApplyToPoint2(point, GlobalContext);
          // A point too close on screen to the previous kept vertex is skipped, unless it is the
          // last point. Skipped points do not become previousPoint, so the next distance is
          // measured from the last kept vertex.
          if ((((GlobalContext as _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.rll((GlobalContext as _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.rkf(vertex, previousVertex, GlobalContext), GlobalContext) < (GlobalContext as _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.Rlo.rlp) & ((index + ((int) 1)) < count))) {
          } else {
            // A null point keeps the previous region, so no limit crossing is computed for it.
            // AddVertex then breaks the line.
            if ((GlobalContext as _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.Rjc.rmy.IsNullValue((float) point.YValue, GlobalContext)) {
              region = previousRegion;
            } else {
              region = (GlobalContext as _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.rlw((float) point.YValue, config, GlobalContext);
            }
            if ((previousRegion == region)) {
              AddVertex(drawContext, vertex, ((float) point.YValue), GlobalContext);
            } else {
              crossingVertex.X = ((float) ((int) 0));
              crossingVertex.Y = ((float) ((int) 0));
              // From region 0 the segment leaves across the lower limit. If it ends in region 2,
              // it also crosses the upper limit, so the part in between is drawn as its own
              // segment in the region 1 colours.
              if ((((short) 0) == previousRegion)) {
                lowerCrossing = InterpolateVertex(previousPoint, point, ((float) config.LowerBound.kcy), GlobalContext);
                lowerCrossingVertex = (PlotVector) transform2.ApplyToPoint2(lowerCrossing, GlobalContext);
                AddVertex(drawContext, lowerCrossingVertex, ((float) point.YValue), GlobalContext);
                FlushVertices(drawContext, GlobalContext);
                crossingVertex = lowerCrossingVertex.__getDeepCopy(GlobalContext) as PlotVector;
                if ((((short) 2) == region)) {
                  // Interpolating from the lower crossing rather than the previous point gives the
                  // same straight line, starting where the previous split ended.
                  upperCrossing = InterpolateVertex(lowerCrossing, point, ((float) config.UpperBound.kcy), GlobalContext);
                  upperCrossingVertex = (PlotVector) transform2.ApplyToPoint2(upperCrossing, GlobalContext);
                  Pen.SetColor((GlobalContext as _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.rls(((short) 1), config, GlobalContext), GlobalContext);
                  Gradient.Source.agp = (config.GradientColor.Source.agp & 4294967295L /* DWORD#16#FFFFFFFF */);
                  Gradient.Source.qv = (config.GradientColor.Source.agp & 4294967295L /* DWORD#16#FFFFFFFF */);
                  LineColor = (config.Timestamp & 4294967295L /* DWORD#16#FFFFFFFF */);
                  if ((config.UpperBound.rhx & config.LowerBound.rhx)) {
                    ScaleValue = ((float) centerVertex.Y);
                  } else if (config.LowerBound.rhx) {
                    ScaleValue = ((float) lowerBoundVertex.Y);
                  } else {
                    ScaleValue = ((float) upperBoundVertex.Y);
                  }
                  AddVertex(drawContext, lowerCrossingVertex, ((float) point.YValue), GlobalContext);
                  AddVertex(drawContext, upperCrossingVertex, ((float) point.YValue), GlobalContext);
                  FlushVertices(drawContext, GlobalContext);
                  // The next segment starts at the last crossing, so the coloured runs join
                  // without gaps.
                  crossingVertex = upperCrossingVertex.__getDeepCopy(GlobalContext) as PlotVector;
                }
              } else if ((((short) 1) == previousRegion)) {
                if ((((short) 0) == region)) {
                  lowerCrossing = InterpolateVertex(previousPoint, point, ((float) config.LowerBound.kcy), GlobalContext);
                  lowerCrossingVertex = (PlotVector) transform2.ApplyToPoint2(lowerCrossing, GlobalContext);
                  AddVertex(drawContext, lowerCrossingVertex, ((float) point.YValue), GlobalContext);
                  FlushVertices(drawContext, GlobalContext);
                  crossingVertex = lowerCrossingVertex.__getDeepCopy(GlobalContext) as PlotVector;
                } else if ((((short) 2) == region)) {
                  upperCrossing = InterpolateVertex(previousPoint, point, ((float) config.UpperBound.kcy), GlobalContext);
                  upperCrossingVertex = (PlotVector) transform2.ApplyToPoint2(upperCrossing, GlobalContext);
                  AddVertex(drawContext, upperCrossingVertex, ((float) point.YValue), GlobalContext);
                  FlushVertices(drawContext, GlobalContext);
                  crossingVertex = upperCrossingVertex.__getDeepCopy(GlobalContext) as PlotVector;
                }
              } else if ((((short) 2) == previousRegion)) {
                // This mirrors the region 0 case, taking the upper limit first and then, for
                // region 0, the lower limit.
                upperCrossing = InterpolateVertex(previousPoint, point, ((float) config.UpperBound.kcy), GlobalContext);
                upperCrossingVertex = (PlotVector) transform2.ApplyToPoint2(upperCrossing, GlobalContext);
                AddVertex(drawContext, upperCrossingVertex, ((float) point.YValue), GlobalContext);
                FlushVertices(drawContext, GlobalContext);
                crossingVertex = upperCrossingVertex.__getDeepCopy(GlobalContext) as PlotVector;
                if ((((short) 0) == region)) {
                  lowerCrossing = InterpolateVertex(upperCrossing, point, ((float) config.LowerBound.kcy), GlobalContext);
                  lowerCrossingVertex = (PlotVector) transform2.ApplyToPoint2(lowerCrossing, GlobalContext);
                  Pen.SetColor((GlobalContext as _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.rls(((short) 1), config, GlobalContext), GlobalContext);
                  Gradient.Source.agp = (config.GradientColor.Source.agp & 4294967295L /* DWORD#16#FFFFFFFF */);
                  Gradient.Source.qv = (config.GradientColor.Source.agp & 4294967295L /* DWORD#16#FFFFFFFF */);
                  LineColor = (config.Timestamp & 4294967295L /* DWORD#16#FFFFFFFF */);
                  if ((config.UpperBound.rhx & config.LowerBound.rhx)) {
                    ScaleValue = ((float) centerVertex.Y);
                  } else if (config.LowerBound.rhx) {
                    ScaleValue = ((float) lowerBoundVertex.Y);
                  } else {
                    ScaleValue = ((float) upperBoundVertex.Y);
                  }
                  AddVertex(drawContext, lowerCrossingVertex, ((float) point.YValue), GlobalContext);
                  AddVertex(drawContext, upperCrossingVertex, ((float) point.YValue), GlobalContext);
                  FlushVertices(drawContext, GlobalContext);
                  crossingVertex = lowerCrossingVertex.__getDeepCopy(GlobalContext) as PlotVector;
                }
              }
              // After any split, the colours are switched to the new region before the shared
              // crossing vertex is added as the first vertex of the next run.
              Pen.SetColor((GlobalContext as _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.rls(region, config, GlobalContext), GlobalContext);
              if ((region == ((short) 1))) {
                Gradient.Source.agp = (config.GradientColor.Source.agp & 4294967295L /* DWORD#16#FFFFFFFF */);
                Gradient.Source.qv = (config.GradientColor.Source.agp & 4294967295L /* DWORD#16#FFFFFFFF */);
                LineColor = (config.Timestamp & 4294967295L /* DWORD#16#FFFFFFFF */);
              } else {
                Gradient.Source.agp = ((GlobalContext as _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.rls(region, config, GlobalContext) & 4294967295L /* DWORD#16#FFFFFFFF */);
                Gradient.Source.qv = ((GlobalContext as _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.rls(region, config, GlobalContext) & 4294967295L /* DWORD#16#FFFFFFFF */);
                LineColor = (Pen.GetColor(GlobalContext) & 4294967295L /* DWORD#16#FFFFFFFF */);
                LineColor = ((LineColor & 16777215L /* DWORD#16#FFFFFF */ | config.Timestamp & 4278190080L /* DWORD#16#FF000000 */) & 4294967295L /* DWORD#16#FFFFFFFF */);
              }
              if ((config.UpperBound.rhx & config.LowerBound.rhx)) {
                ScaleValue = ((float) centerVertex.Y);
              } else if (config.LowerBound.rhx) {
                ScaleValue = ((float) lowerBoundVertex.Y);
              } else {
                ScaleValue = ((float) upperBoundVertex.Y);
              }
              // The crossing vertex is added twice in total, once to end the old run and once to
              // start the new one, so the two runs touch.
              AddVertex(drawContext, crossingVertex, ((float) point.YValue), GlobalContext);
              AddVertex(drawContext, vertex, ((float) point.YValue), GlobalContext);
            }
            // The current point becomes previousPoint only after it has been handled, so crossings
            // are always computed along the segment from the last kept point.
            previousPoint = point.__getDeepCopy(GlobalContext) as DataPoint;
            previousVertex = vertex.__getDeepCopy(GlobalContext) as PlotVector;
            previousRegion = region;
          }
          index += 1;
        }
        // The final flush draws whatever the loop left in the buffer.
        FlushVertices(drawContext, GlobalContext);
      }
    }
  }
}
public class FillStyles{
  public const short None = ((short) 0);
  public const short Solid = ((short) 1);
  public const short Gradient = ((short) 2);
}
public class PlotDecimatedSeries : PlotSeriesBase2, IPlotDrawable
{
  public PlotDecimatedSeries(global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext):base(GlobalContext){
    _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext __3sct_GC = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext) GlobalContext;
    Reset(false, false, GlobalContext);
  }
  public override void __init(global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
    base.__init(GlobalContext);
    _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext __3sct_GC = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext) GlobalContext;
  }
  public override object __getDeepCopy(global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
    _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext __3sct_GC = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext) GlobalContext;
    PlotDecimatedSeries @__3sctReturnVariable_0 = new PlotDecimatedSeries(GlobalContext);
    @__3sctReturnVariable_0.__MOVE(this, GlobalContext);
    return @__3sctReturnVariable_0;
  }
  public override void __MOVE(object obj, global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
    PlotDecimatedSeries source = (PlotDecimatedSeries) obj;
    Owner = source.Owner;
    OwnedPen = source.OwnedPen.__getDeepCopy(GlobalContext) as PlotPen;
    Pen = source.Pen;
    Data = source.Data;
    ExtendedData = source.ExtendedData;
    UsesExtendedData = source.UsesExtendedData;
    _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.Vertices, Vertices, GlobalContext);
    VertexCount = source.VertexCount;
    AxisIndex = source.AxisIndex;
    LineMode = source.LineMode;
    FillStyle = source.FillStyle;
    LineColor = source.LineColor;
    OriginY = source.OriginY;
    UseOriginY = source.UseOriginY;
    ScaleValue = ((float) source.ScaleValue);
    Gradient = source.Gradient.__getDeepCopy(GlobalContext) as GradientColor;
    MaxVertices = source.MaxVertices;
  }
  public override bool Reset(bool initRetains, bool inCopyCode, global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
    __init(GlobalContext);
    bool @__3sctReturnVariable_0 = false;
    return @__3sctReturnVariable_0;
  }
  public override void Release(global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
  }
  public virtual void Draw(global::_3S.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext drawContext, global::_3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D transform, PlotConfig config, global::_3S.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis axis, global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
    _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext __3sct_GC = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext) GlobalContext;
    config = (PlotConfig) config.__getDeepCopy(GlobalContext);
    global::_3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D2 transform2 = null;
    int count = 0;
    PlotVector previousVertex = new PlotVector(GlobalContext);
    int index = 0;
    PlotVector vertex = new PlotVector(GlobalContext);
    DataPoint point = new DataPoint(GlobalContext);
    float deltaX = ((float) 0);
    float deltaY = ((float) 0);
    ApplyParameters(config, transform, GlobalContext);
    if ((0 != (((transform2 = (transform as global::_3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D2)) != null) ? 1 : 0))) {
      BindData(config.Data, GlobalContext);
      count = config.Data.GetCount(GlobalContext);
      if ((count != 0)) {
        Pen.ApplyConfig(config.PenConfig, GlobalContext);
        VertexCount = ((short) 0);
        // The first point is added without a null check. If it is null, AddVertex only flushes an
        // empty buffer.
        point = GetPoint(0, GlobalContext);
        previousVertex = (PlotVector) transform2.ApplyToPoint2(point, GlobalContext);
        AddVertex(drawContext, previousVertex, ((float) point.YValue), GlobalContext);
        index = 1;
        while ((index <= (count - ((int) 1)))) {
          point = GetPoint(index, GlobalContext);
          vertex = (PlotVector) transform2.ApplyToPoint2(point, GlobalContext);
          // A point is kept when it is far enough on screen from the last kept point, or when it
          // is the last point, so the line always reaches the end of the data.
          if ((((GlobalContext as _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.rll((GlobalContext as _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.rkf(vertex, previousVertex, GlobalContext), GlobalContext) >= (GlobalContext as _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.Rlo.rlp) | ((index + ((int) 1)) >= count))) {
            if ((VertexCount > ((short) 0))) {
              // deltaX and deltaY keep their previous values when the buffer is empty. The
              // VertexCount == 0 test then decides whether the vertex is added.
              deltaX = ((float) System.Math.Abs(vertex.X - Vertices[(VertexCount - ((short) 1))].X));
              deltaY = ((float) System.Math.Abs(vertex.Y - Vertices[(VertexCount - ((short) 1))].Y));
            }
            // Even after the distance check, a vertex is only added if it moves at least one unit
            // in X or Y from the last buffered vertex. An empty buffer always accepts one.
            if (((deltaX >= ((float) ((int) 1))) | (deltaY >= ((float) ((int) 1))) | (VertexCount == ((short) 0)))) {
              AddVertex(drawContext, vertex, ((float) point.YValue), GlobalContext);
            }
            // previousVertex moves forward even when the one-unit check rejects the vertex, so the
            // next spacing test is measured from this vertex.
            previousVertex = vertex.__getDeepCopy(GlobalContext) as PlotVector;
          }
          index += 1;
        }
        FlushVertices(drawContext, GlobalContext);
      }
    }
  }
}
}
