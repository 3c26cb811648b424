/*
 * Draws a data series as a polyline whose colour changes as values move between zones around a
 * lower and an upper bound. Draw binds the configured data, maps each point to the screen through
 * the transform and collects vertices with AddVertex. When a point lands in a different zone than
 * the one before it, InterpolateVertex finds where the segment meets the bound, and the current
 * run is closed there with FlushVertices. Pen, gradient, LineColor and ScaleValue are then
 * switched, and a new run starts from that crossing. Copies are made by __getDeepCopy, which
 * builds a fresh instance and fills it through __MOVE.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
public class PlotLineSeries : PlotSeriesBase2, IPlotDrawable
{
  /// <summary>
  /// The constructor ends by calling Reset, which runs __init and through it the base
  /// initialisation, so a new instance is set up the same way a reset one is.
  /// </summary>
  public PlotLineSeries(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext):base(GlobalContext){
    PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __3sct_GC = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext) GlobalContext;
    Reset(false, false, GlobalContext);
  }
  public override void __init(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
    base.__init(GlobalContext);
    PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __3sct_GC = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext) GlobalContext;
  }
  /// <summary>
  /// Builds a new instance on the same context and copies every field into it through __MOVE; the
  /// result is returned as object, so callers cast it.
  /// </summary>
  public override object __getDeepCopy(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
    PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __3sct_GC = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext) GlobalContext;
    PlotLineSeries @__3sctReturnVariable_0 = new PlotLineSeries(GlobalContext);
    @__3sctReturnVariable_0.__MOVE(this, GlobalContext);
    return @__3sctReturnVariable_0;
  }
  /// <summary>
  /// obj must be a PlotLineSeries or the cast throws InvalidCastException. OwnedPen and Gradient
  /// are replaced by copies made with __getDeepCopy, so a null one in the source throws
  /// NullReferenceException. Vertices is copied into this instance's own array by
  /// __ArrayCopy.__MOVE, and the other members are assigned directly.
  /// </summary>
  public override void __MOVE(object obj, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
    PlotLineSeries source = (PlotLineSeries) obj;
    Owner = source.Owner;
    OwnedPen = source.OwnedPen.__getDeepCopy(GlobalContext) as PlotPen;
    Pen = source.Pen;
    Data = source.Data;
    ExtendedData = source.ExtendedData;
    UsesExtendedData = source.UsesExtendedData;
    PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.Vertices, Vertices, GlobalContext);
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
  /// <summary>
  /// Re-runs __init and returns false whatever the flags are.
  /// </summary>
  public override bool Reset(bool initRetains, bool inCopyCode, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
    __init(GlobalContext);
    bool @__3sctReturnVariable_0 = false;
    return @__3sctReturnVariable_0;
  }
  /// <summary>
  /// Finds the point between start and end at which Y equals boundary. Both inputs are deep-copied
  /// first, so the caller's objects are not changed. factor is (boundary - start.Y) / difference.Y;
  /// for example start.Y = 10, difference.Y = 20 and boundary 15 give factor 0.25. The result is
  /// built by rnv from start and rnw(factor, difference).
  /// </summary>
  public virtual DataPoint InterpolateVertex(DataPoint start, DataPoint end, float boundary, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
    PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __3sct_GC = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext) GlobalContext;
    start = (DataPoint) start.__getDeepCopy(GlobalContext);
    end = (DataPoint) end.__getDeepCopy(GlobalContext);
    DataPoint result = new DataPoint(GlobalContext);
    DataPoint difference = new DataPoint(GlobalContext);
    float factor = ((float) 0);
    difference = (GlobalContext as PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.rnu(end, start, GlobalContext);
    // A step with no change in Y would divide by zero, so factor stays 0 in that case.
    if ((!(difference.YValue == ((float) 0)))) {
      factor = ((float) ((boundary - start.YValue) / difference.YValue));
    }
    result = (GlobalContext as PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.rnv(start, (GlobalContext as PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.rnw((float) factor, difference, GlobalContext), GlobalContext);
    return result;
  }
  public override void Release(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
  }
  /// <summary>
  /// Nothing is drawn unless the transform also implements IVisuStructCSTransform2D2, and nothing
  /// is drawn when the bound data has no points. Works on a private copy of config.
  /// </summary>
  public virtual void Draw(global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext drawContext, global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D transform, PlotConfig config, global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis axis, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
    PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __3sct_GC = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext) GlobalContext;
    config = (PlotConfig) config.__getDeepCopy(GlobalContext);
    global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D2 transform2 = null;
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
    if ((0 != (((transform2 = (transform as global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D2)) != null) ? 1 : 0))) {
      BindData(config.Data, GlobalContext);
      count = config.Data.GetCount(GlobalContext);
      // Only the Y of the bound vertices is used later, so X is fixed at 0.
      point.XValue = 0L;
      point.YValue = ((float) config.UpperBound.Value);
      upperBoundVertex = (PlotVector) transform2.ApplyToPoint2(point, GlobalContext);
      point.YValue = ((float) config.LowerBound.Value);
      lowerBoundVertex = (PlotVector) transform2.ApplyToPoint2(point, GlobalContext);
      if (config.UpperBound.Valid & config.LowerBound.Valid) {
        // Midpoint of the bounds: (L - U) / 2 + U equals (L + U) / 2. For example, U = 100 and L =
        // 20 give -40 + 100 = 60.
        point.YValue = ((float) ((config.LowerBound.Value - config.UpperBound.Value) / 2f));
        point.YValue = ((float) (point.YValue + config.UpperBound.Value));
        centerVertex = (PlotVector) transform2.ApplyToPoint2(point, GlobalContext);
      }
      if ((count != 0)) {
        Pen.ApplyConfig(config.PenConfig, GlobalContext);
        firstIndex = 0;
        previousPoint = GetPoint(firstIndex, GlobalContext);
        // Leading null values are skipped. If every value is null, the loop stops at count and
        // the last point is read again, never index count.
        while (((GlobalContext as PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.PlotElements.Legend.IsNullValue((float) previousPoint.YValue, GlobalContext) & firstIndex < count)) {
          firstIndex += 1;
          previousPoint = GetPoint(System.Math.Min(firstIndex, count - 1), GlobalContext);
        }
        // firstIndex now points past the first non-null point (index 0 gives 1), so the main loop
        // does not add that point a second time. When every value is null, firstIndex ends at
        // count + 1 and the loop body never runs.
        firstIndex += 1;
        previousVertex = (PlotVector) transform2.ApplyToPoint2(previousPoint, GlobalContext);
        // rlw puts the value in region 0, 1 or 2. The crossing code below treats 0 as the side
        // reached through the lower bound, 2 as the side reached through the upper bound, and 1 as
        // the band between them.
        previousRegion = (GlobalContext as PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.rlw((float) previousPoint.YValue, config, GlobalContext);
        Pen.SetColor((GlobalContext as PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.GetZonePenColor(previousRegion, config, GlobalContext), GlobalContext);
        // In region 1, both gradient colours take the configured secondary gradient colour and
        // LineColor takes config.Timestamp. Elsewhere, both gradient colours take the zone pen
        // colour, and LineColor keeps the pen colour's low 24 bits with the top byte taken from
        // config.Timestamp: pen 16#00112233 and Timestamp 16#80AABBCC give 16#80112233. The same
        // choice is repeated at every zone change.
        if ((previousRegion == ((short) 1))) {
          Gradient.Source.SecondaryColor = (config.GradientColor.Source.SecondaryColor & 4294967295L /* DWORD#16#FFFFFFFF */);
          Gradient.Source.PrimaryColor = (config.GradientColor.Source.SecondaryColor & 4294967295L /* DWORD#16#FFFFFFFF */);
          LineColor = (config.Timestamp & 4294967295L /* DWORD#16#FFFFFFFF */);
        } else {
          Gradient.Source.SecondaryColor = ((GlobalContext as PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.GetZonePenColor(previousRegion, config, GlobalContext) & 4294967295L /* DWORD#16#FFFFFFFF */);
          Gradient.Source.PrimaryColor = ((GlobalContext as PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.GetZonePenColor(previousRegion, config, GlobalContext) & 4294967295L /* DWORD#16#FFFFFFFF */);
          LineColor = (Pen.GetColor(GlobalContext) & 4294967295L /* DWORD#16#FFFFFFFF */);
          LineColor = ((LineColor & 16777215L /* DWORD#16#FFFFFF */ | config.Timestamp & 4278190080L /* DWORD#16#FF000000 */) & 4294967295L /* DWORD#16#FFFFFFFF */);
        }
        // Setting VertexCount to 0 starts a fresh run before the first vertex is added.
        VertexCount = ((short) 0);
        AddVertex(drawContext, previousVertex, ((float) previousPoint.YValue), GlobalContext);
        // ScaleValue is the screen Y of the midpoint when both bounds are valid, else of the lower
        // bound, else of the upper bound. It is set again before each new run.
        if ((config.UpperBound.Valid & config.LowerBound.Valid)) {
          ScaleValue = ((float) centerVertex.Y);
        } else if (config.LowerBound.Valid) {
          ScaleValue = ((float) lowerBoundVertex.Y);
        } else {
          ScaleValue = ((float) upperBoundVertex.Y);
        }
        index = firstIndex;
        while ((index <= (count - ((int) 1)))) {
          point = GetPoint(index, GlobalContext);
          vertex = (PlotVector) transform2.ApplyToPoint2(point, GlobalContext);
          // A point whose screen position lies closer than Poe.pof to the last kept vertex is
          // dropped, unless it is the last point. A dropped point does not update previousPoint or
          // previousVertex, so distance is measured from the last kept vertex, and slow drift
          // still adds a vertex once it reaches the threshold.
          if ((((GlobalContext as PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.VectorLength((GlobalContext as PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.VectorSub(vertex, previousVertex, GlobalContext), GlobalContext) < (GlobalContext as PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.Poe.pof) & ((index + ((int) 1)) < count))) {
          } else {
            // A null value keeps the previous region, so it never starts a zone change.
            if ((GlobalContext as PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.PlotElements.Legend.IsNullValue((float) point.YValue, GlobalContext)) {
              region = previousRegion;
            } else {
              region = (GlobalContext as PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.rlw((float) point.YValue, config, GlobalContext);
            }
            // Same zone: extend the current run.
            if ((previousRegion == region)) {
              AddVertex(drawContext, vertex, ((float) point.YValue), GlobalContext);
            } else {
              // crossingVertex starts at (0, 0) and is set by whichever branch below matches the
              // pair of regions.
              crossingVertex.X = ((float) ((int) 0));
              crossingVertex.Y = ((float) ((int) 0));
              // Leaving region 0 closes the run at the lower-bound crossing. When the new point is
              // in region 2, the segment spans the whole middle band, so a separate run from the
              // lower to the upper crossing is drawn in region 1 colours, and the next run starts
              // at the upper crossing.
              if ((((short) 0) == previousRegion)) {
                lowerCrossing = InterpolateVertex(previousPoint, point, ((float) config.LowerBound.Value), GlobalContext);
                lowerCrossingVertex = (PlotVector) transform2.ApplyToPoint2(lowerCrossing, GlobalContext);
                AddVertex(drawContext, lowerCrossingVertex, ((float) point.YValue), GlobalContext);
                FlushVertices(drawContext, GlobalContext);
                crossingVertex = lowerCrossingVertex.__getDeepCopy(GlobalContext) as PlotVector;
                if ((((short) 2) == region)) {
                  upperCrossing = InterpolateVertex(lowerCrossing, point, ((float) config.UpperBound.Value), GlobalContext);
                  upperCrossingVertex = (PlotVector) transform2.ApplyToPoint2(upperCrossing, GlobalContext);
                  Pen.SetColor((GlobalContext as PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.GetZonePenColor(((short) 1), config, GlobalContext), GlobalContext);
                  Gradient.Source.SecondaryColor = (config.GradientColor.Source.SecondaryColor & 4294967295L /* DWORD#16#FFFFFFFF */);
                  Gradient.Source.PrimaryColor = (config.GradientColor.Source.SecondaryColor & 4294967295L /* DWORD#16#FFFFFFFF */);
                  LineColor = (config.Timestamp & 4294967295L /* DWORD#16#FFFFFFFF */);
                  if ((config.UpperBound.Valid & config.LowerBound.Valid)) {
                    ScaleValue = ((float) centerVertex.Y);
                  } else if (config.LowerBound.Valid) {
                    ScaleValue = ((float) lowerBoundVertex.Y);
                  } else {
                    ScaleValue = ((float) upperBoundVertex.Y);
                  }
                  AddVertex(drawContext, lowerCrossingVertex, ((float) point.YValue), GlobalContext);
                  AddVertex(drawContext, upperCrossingVertex, ((float) point.YValue), GlobalContext);
                  FlushVertices(drawContext, GlobalContext);
                  crossingVertex = upperCrossingVertex.__getDeepCopy(GlobalContext) as PlotVector;
                }
              } else if ((((short) 1) == previousRegion)) {
                if ((((short) 0) == region)) {
                  lowerCrossing = InterpolateVertex(previousPoint, point, ((float) config.LowerBound.Value), GlobalContext);
                  lowerCrossingVertex = (PlotVector) transform2.ApplyToPoint2(lowerCrossing, GlobalContext);
                  AddVertex(drawContext, lowerCrossingVertex, ((float) point.YValue), GlobalContext);
                  FlushVertices(drawContext, GlobalContext);
                  crossingVertex = lowerCrossingVertex.__getDeepCopy(GlobalContext) as PlotVector;
                } else if ((((short) 2) == region)) {
                  upperCrossing = InterpolateVertex(previousPoint, point, ((float) config.UpperBound.Value), GlobalContext);
                  upperCrossingVertex = (PlotVector) transform2.ApplyToPoint2(upperCrossing, GlobalContext);
                  AddVertex(drawContext, upperCrossingVertex, ((float) point.YValue), GlobalContext);
                  FlushVertices(drawContext, GlobalContext);
                  crossingVertex = upperCrossingVertex.__getDeepCopy(GlobalContext) as PlotVector;
                }
              } else if ((((short) 2) == previousRegion)) {
                upperCrossing = InterpolateVertex(previousPoint, point, ((float) config.UpperBound.Value), GlobalContext);
                upperCrossingVertex = (PlotVector) transform2.ApplyToPoint2(upperCrossing, GlobalContext);
                AddVertex(drawContext, upperCrossingVertex, ((float) point.YValue), GlobalContext);
                FlushVertices(drawContext, GlobalContext);
                crossingVertex = upperCrossingVertex.__getDeepCopy(GlobalContext) as PlotVector;
                if ((((short) 0) == region)) {
                  lowerCrossing = InterpolateVertex(upperCrossing, point, ((float) config.LowerBound.Value), GlobalContext);
                  lowerCrossingVertex = (PlotVector) transform2.ApplyToPoint2(lowerCrossing, GlobalContext);
                  Pen.SetColor((GlobalContext as PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.GetZonePenColor(((short) 1), config, GlobalContext), GlobalContext);
                  Gradient.Source.SecondaryColor = (config.GradientColor.Source.SecondaryColor & 4294967295L /* DWORD#16#FFFFFFFF */);
                  Gradient.Source.PrimaryColor = (config.GradientColor.Source.SecondaryColor & 4294967295L /* DWORD#16#FFFFFFFF */);
                  LineColor = (config.Timestamp & 4294967295L /* DWORD#16#FFFFFFFF */);
                  if ((config.UpperBound.Valid & config.LowerBound.Valid)) {
                    ScaleValue = ((float) centerVertex.Y);
                  } else if (config.LowerBound.Valid) {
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
              // Colours and ScaleValue switch to the new region before the new run is opened.
              Pen.SetColor((GlobalContext as PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.GetZonePenColor(region, config, GlobalContext), GlobalContext);
              if ((region == ((short) 1))) {
                Gradient.Source.SecondaryColor = (config.GradientColor.Source.SecondaryColor & 4294967295L /* DWORD#16#FFFFFFFF */);
                Gradient.Source.PrimaryColor = (config.GradientColor.Source.SecondaryColor & 4294967295L /* DWORD#16#FFFFFFFF */);
                LineColor = (config.Timestamp & 4294967295L /* DWORD#16#FFFFFFFF */);
              } else {
                Gradient.Source.SecondaryColor = ((GlobalContext as PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.GetZonePenColor(region, config, GlobalContext) & 4294967295L /* DWORD#16#FFFFFFFF */);
                Gradient.Source.PrimaryColor = ((GlobalContext as PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.GetZonePenColor(region, config, GlobalContext) & 4294967295L /* DWORD#16#FFFFFFFF */);
                LineColor = (Pen.GetColor(GlobalContext) & 4294967295L /* DWORD#16#FFFFFFFF */);
                LineColor = ((LineColor & 16777215L /* DWORD#16#FFFFFF */ | config.Timestamp & 4278190080L /* DWORD#16#FF000000 */) & 4294967295L /* DWORD#16#FFFFFFFF */);
              }
              if ((config.UpperBound.Valid & config.LowerBound.Valid)) {
                ScaleValue = ((float) centerVertex.Y);
              } else if (config.LowerBound.Valid) {
                ScaleValue = ((float) lowerBoundVertex.Y);
              } else {
                ScaleValue = ((float) upperBoundVertex.Y);
              }
              // The new run begins at the bound crossing, so it joins the previous run without a
              // gap, and then continues to the current point.
              AddVertex(drawContext, crossingVertex, ((float) point.YValue), GlobalContext);
              AddVertex(drawContext, vertex, ((float) point.YValue), GlobalContext);
            }
            // Deep copies keep previousPoint and previousVertex separate from point and vertex,
            // which are reassigned on the next pass.
            previousPoint = point.__getDeepCopy(GlobalContext) as DataPoint;
            previousVertex = vertex.__getDeepCopy(GlobalContext) as PlotVector;
            previousRegion = region;
          }
          index += 1;
        }
        // The last open run is flushed once every point has been processed.
        FlushVertices(drawContext, GlobalContext);
      }
    }
  }
}
}
