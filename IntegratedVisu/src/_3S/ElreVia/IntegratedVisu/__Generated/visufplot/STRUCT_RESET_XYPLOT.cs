/*
 * Plot series that buffers the screen vertices of one curve and draws them in batches. AddVertex
 * stores copies of incoming points and calls FlushVertices when the buffer reaches MaxVertices or
 * when a value counts as a null value, so gaps split the curve into separate segments.
 * FlushVertices may fill the area under the points, then draws the line, passes each point to
 * Owner.ris and empties the buffer. ApplyParameters sets line mode, fill style, colour, axis and
 * baseline from a PlotConfig and a transform.
 */
using _3S.ElreVia.ConvertedIECCode;
namespace _3S.ElreVia.IntegratedVisu.__Generated.visufplot
{
public class PlotSeriesBase2 : PlotSeriesBase
{
  /// <summary>
  /// Holds 101 entries, created in __init. Only the first VertexCount entries are curve points; the
  /// two slots after them take the closing corners of a fill polygon.
  /// </summary>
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
  /// <summary>
  /// A value of 98 leaves slots 98 and 99 free for the two fill corners when a full buffer is
  /// flushed.
  /// </summary>
  public short MaxVertices;
  /// <summary>
  /// Calls Reset so that every field gets its default value from __init on construction.
  /// </summary>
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
    MaxVertices = ((short) 98);
  }
  /// <summary>
  /// Builds a fresh instance and copies this one into it through __MOVE.
  /// </summary>
  public override object __getDeepCopy(global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
    _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext __3sct_GC = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext) GlobalContext;
    PlotSeriesBase2 @__3sctReturnVariable_0 = new PlotSeriesBase2(GlobalContext);
    @__3sctReturnVariable_0.__MOVE(this, GlobalContext);
    return @__3sctReturnVariable_0;
  }
  /// <summary>
  /// OwnedPen and Gradient receive deep copies; the other fields are assigned directly from the
  /// source.
  /// </summary>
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
  /// <summary>
  /// Re-runs __init, which discards buffered vertices and settings. The result is always false, and
  /// both flags are ignored.
  /// </summary>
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
    // With no buffered points nothing is drawn and the count stays zero.
    if ((VertexCount > ((short) 0))) {
      if ((0 != (((drawContext5 = (drawContext as global::_3S.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext5)) != null) ? 1 : 0))) {
        // The area fill needs an IDrawContext5 and LineMode 1; with any other context or mode only
        // the line is drawn.
        if ((LineMode == ((short) 1))) {
          // The baseline is ScaleValue when UseOriginY is set, otherwise the OriginY axis
          // position.
          if (UseOriginY) {
            baseY = ((float) ScaleValue);
          } else {
            baseY = ((float) OriginY);
          }
          // Only the low 32 bits of LineColor are used for the fill.
          fillColor = (LineColor & 4294967295L /* DWORD#16#FFFFFFFF */);
          // Closes the polygon down to the baseline. With points (10,5),(20,8),(30,6) and baseY 0,
          // slot 3 becomes (30,0) and slot 4 becomes (10,0), giving five points to fill. This
          // needs VertexCount+1 to be at most 100.
          Vertices[VertexCount].X = ((float) Vertices[(VertexCount - ((short) 1))].X);
          Vertices[VertexCount].Y = ((float) baseY);
          Vertices[(VertexCount + ((short) 1))].X = ((float) Vertices[((short) 0)].X);
          Vertices[(VertexCount + ((short) 1))].Y = ((float) baseY);
          if ((FillStyle == FillStyles.Solid)) {
            brush.SetColor(fillColor, GlobalContext);
            drawContext5.FillPolygon2(FillStyles.Solid, brush, 0L, 0L, null, Vertices, ((short) (VertexCount + 2)), ((short) 1), true, GlobalContext);
          } else if ((FillStyle == FillStyles.Gradient)) {
            brush.SetColor(0L, GlobalContext);
            drawContext5.FillPolygon2(FillStyles.Gradient, brush, 0L, 5L, Gradient, Vertices, ((short) (VertexCount + 2)), ((short) 1), true, GlobalContext);
          }
        }
      }
      // The line is drawn after the fill, so it stays on top; an IDrawContext4 also receives
      // AxisIndex.
      if ((0 != (((drawContext4 = (drawContext as global::_3S.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext4)) != null) ? 1 : 0))) {
        drawContext4.DrawPolygon2(Pen, Vertices, VertexCount, AxisIndex, GlobalContext);
      } else {
        drawContext.DrawPolygon(Pen, Vertices, VertexCount, GlobalContext);
      }
      // Each buffered point is passed to Owner.ris together with the pen's colour.
      for (index = ((short) 0); index <= (VertexCount - ((short) 1)); index++) {
        Owner.ris(drawContext, Vertices[index], Pen.GetColor(GlobalContext), GlobalContext);
      }
      // Emptying the buffer lets the next AddVertex call start a new batch.
      VertexCount = ((short) 0);
    }
  }
  public virtual void AddVertex(global::_3S.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext drawContext, PlotVector vertex, float value, global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
    _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext __3sct_GC = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext) GlobalContext;
    vertex = (PlotVector) vertex.__getDeepCopy(GlobalContext);
    bool isValid = false;
    // Validity depends only on value, not on the vertex. A null value flushes the buffer and so
    // ends the current segment.
    isValid = (!(GlobalContext as _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext).Visufplot.Rjc.rmy.IsNullValue((float) value, GlobalContext));
    if (isValid) {
      // A full buffer is drawn first. Its last point, at index MaxVertices-1 (97), is then copied
      // into slot 0, so the next batch continues the line without a gap. After flushing 98 points,
      // the new vertex therefore lands at index 1.
      if ((VertexCount == MaxVertices)) {
        FlushVertices(drawContext, GlobalContext);
        Vertices[VertexCount] = Vertices[(MaxVertices - ((short) 1))].__getDeepCopy(GlobalContext) as PlotVector;
        VertexCount++;
      }
      Vertices[VertexCount] = vertex.__getDeepCopy(GlobalContext) as PlotVector;
      VertexCount++;
    } else {
      FlushVertices(drawContext, GlobalContext);
    }
  }
  public virtual void ApplyParameters(PlotConfig config, global::_3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D transform, global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
    config = (PlotConfig) config.__getDeepCopy(GlobalContext);
    global::_3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D3 transform3 = null;
    Plot plot = new Plot(GlobalContext);
    // Config fields map to series settings as they stand: Scale to AxisIndex, LineWidth to
    // LineMode, Count to FillStyle, and the low 32 bits of Timestamp to LineColor.
    AxisIndex = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.USINT_TO_INT(config.Scale);
    LineMode = config.LineWidth;
    FillStyle = config.Count;
    LineColor = (config.Timestamp & 4294967295L /* DWORD#16#FFFFFFFF */);
    Gradient = (GradientColor) config.GradientColor.__getDeepCopy(GlobalContext);
    // UseOriginY changes only when Mode is 1; otherwise it keeps its previous value.
    if ((config.Mode == ((short) 1))) {
      UseOriginY = plot.CompareBounds(config, GlobalContext);
    }
    // A transform that is not an IVisuStructCSTransform2D3 leaves OriginY at a fixed fallback of
    // 1000.
    if ((0 != (((transform3 = (transform as global::_3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D3)) != null) ? 1 : 0))) {
      OriginY = transform3.GetOriginAxisY(GlobalContext);
    } else {
      OriginY = ((short) 1000);
    }
  }
}
/// <summary>
/// FlushVertices compares FillStyle with these values. None, or any value other than Solid or
/// Gradient, produces no fill.
/// </summary>
public class FillStyles{
  public const short None = ((short) 0);
  public const short Solid = ((short) 1);
  public const short Gradient = ((short) 2);
}
}
