/*
 * Draws a data series as a polyline and thins out points that land close together on screen. Draw
 * works on its own deep copy of the config and applies it through ApplyParameters. It then binds
 * config.Data, maps each data point to screen space with the transform, passes the points it keeps
 * to AddVertex, and ends with one FlushVertices call. A point is kept only if it has moved far
 * enough from the last point that passed the distance test, and only if it differs by at least one
 * unit in X or Y from the last stored vertex.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
public class PlotDecimatedSeries : PlotSeriesBase2, IPlotDrawable
{
  public PlotDecimatedSeries(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext):base(GlobalContext){
    PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __3sct_GC = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext) GlobalContext;
    Reset(false, false, GlobalContext);
  }
  public override void __init(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
    base.__init(GlobalContext);
    PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __3sct_GC = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext) GlobalContext;
  }
  public override object __getDeepCopy(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
    PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __3sct_GC = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext) GlobalContext;
    PlotDecimatedSeries @__3sctReturnVariable_0 = new PlotDecimatedSeries(GlobalContext);
    @__3sctReturnVariable_0.__MOVE(this, GlobalContext);
    return @__3sctReturnVariable_0;
  }
  /// <summary>
  /// OwnedPen and Gradient get their own deep copies, and Vertices is copied element by element
  /// into this instance's existing array. The other members, including Owner, Pen and Data, are
  /// assigned directly.
  /// </summary>
  public override void __MOVE(object obj, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
    PlotDecimatedSeries source = (PlotDecimatedSeries) obj;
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
  /// Runs __init and always returns false; neither flag is read.
  /// </summary>
  public override bool Reset(bool initRetains, bool inCopyCode, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
    __init(GlobalContext);
    bool @__3sctReturnVariable_0 = false;
    return @__3sctReturnVariable_0;
  }
  public override void Release(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
  }
  public virtual void Draw(global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext drawContext, global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D transform, PlotConfig config, global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis axis, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
    PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __3sct_GC = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext) GlobalContext;
    // The parameter is replaced by a private copy, so nothing done to config during drawing
    // reaches the caller's object.
    config = (PlotConfig) config.__getDeepCopy(GlobalContext);
    global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D2 transform2 = null;
    int count = 0;
    PlotVector previousVertex = new PlotVector(GlobalContext);
    int index = 0;
    PlotVector vertex = new PlotVector(GlobalContext);
    DataPoint point = new DataPoint(GlobalContext);
    float deltaX = ((float) 0);
    float deltaY = ((float) 0);
    ApplyParameters(config, transform, GlobalContext);
    // Drawing only happens when the transform also implements IVisuStructCSTransform2D2, because
    // ApplyToPoint2 comes from that interface; any other transform draws nothing.
    if ((0 != (((transform2 = (transform as global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D2)) != null) ? 1 : 0))) {
      BindData(config.Data, GlobalContext);
      count = config.Data.GetCount(GlobalContext);
      // An empty data set skips pen setup and FlushVertices entirely.
      if ((count != 0)) {
        Pen.ApplyConfig(config.PenConfig, GlobalContext);
        VertexCount = ((short) 0);
        // The first point goes to AddVertex unconditionally and becomes the reference for the
        // distance test.
        point = GetPoint(0, GlobalContext);
        previousVertex = (PlotVector) transform2.ApplyToPoint2(point, GlobalContext);
        AddVertex(drawContext, previousVertex, ((float) point.YValue), GlobalContext);
        index = 1;
        while ((index <= (count - ((int) 1)))) {
          point = GetPoint(index, GlobalContext);
          vertex = (PlotVector) transform2.ApplyToPoint2(point, GlobalContext);
          // A point passes this gate when its screen distance from previousVertex reaches Poe.pof,
          // or when it is the last point (index + 1 >= count, e.g. index 4 of count 5).
          // previousVertex only advances inside this branch, so several small steps are measured
          // from the same reference until their distance from it reaches the threshold.
          if ((((GlobalContext as PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.VectorLength((GlobalContext as PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.VectorSub(vertex, previousVertex, GlobalContext), GlobalContext) >= (GlobalContext as PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.Poe.pof) | ((index + ((int) 1)) >= count))) {
            if ((VertexCount > ((short) 0))) {
              deltaX = ((float) System.Math.Abs(vertex.X - Vertices[(VertexCount - ((short) 1))].X));
              deltaY = ((float) System.Math.Abs(vertex.Y - Vertices[(VertexCount - ((short) 1))].Y));
            }
            // A second filter works against the last stored vertex. A move from (10,20) to
            // (10.4,20.6) gives deltas 0.4 and 0.6 and is dropped, even for the last point. When
            // VertexCount is 0 the deltas are not recomputed, but the third clause admits the
            // vertex anyway.
            if (((deltaX >= ((float) ((int) 1))) | (deltaY >= ((float) ((int) 1))) | (VertexCount == ((short) 0)))) {
              AddVertex(drawContext, vertex, ((float) point.YValue), GlobalContext);
            }
            // Advanced whenever the distance gate passed, even if the filter above dropped the
            // vertex; a copy is stored so previousVertex is a separate object from vertex.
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
