/*
 * Geometry helpers for visual elements: two transforms that map points between coordinate spaces,
 * and a calculator for the rectangle enclosing a polyline. TranslationTransform shifts points by a
 * whole-number offset and can undo the shift. It handles floating Point2D, integer VisuPoint,
 * four-corner quads and slot sets, polygons and point lists. ScaleOffsetTransform applies a
 * per-axis scale and then an offset, and can undo it. PolylineBase.ComputeBounds seeds the shared
 * MinX..MaxY fields from point 0, then calls ExpandBoundsForSegment for every point; each call
 * widens those fields through the plain point, end caps, mitre tips or two-corner joins.
 * PolylineBase reads points only through the virtual GetPoint and GetPointCount, which
 * PolylineElement overrides to read its Source list.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
  /// <summary>
  /// Adds a fixed integer offset (OffsetX, OffsetY) to points in each shape form it handles, and
  /// CloneVisual subtracts it again. Offsets start at 0 through Setup, so a new instance leaves
  /// points unchanged until SetOffset or __MOVE sets them.
  /// </summary>
  public class TranslationTransform : PlainElement , ICurrentValueAccessor , IValueAccessor
  {
    /// <summary>
    /// Shifts are shorts, so the floats given to SetOffset are converted with REAL_TO_INT before
    /// being stored here.
    /// </summary>
    public short OffsetX;
    public short OffsetY;
    /// <summary>
    /// Runs Setup after the base constructor, and Setup calls __init, so both offsets are 0 once
    /// construction finishes.
    /// </summary>
    public TranslationTransform(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
    {
      __GlobalContext __Local = (__GlobalContext)(object)GlobalContext;
      Setup(false, false, GlobalContext);
    }
    /// <summary>
    /// Calls the base __init first, then zeroes this class's two offsets.
    /// </summary>
    public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      base.__init(GlobalContext);
      __GlobalContext __Local = (__GlobalContext)(object)GlobalContext;
      OffsetX = (short)0;
      OffsetY = (short)0;
    }
    /// <summary>
    /// The fresh instance starts with zero offsets, and __MOVE then copies this instance's offsets
    /// into it.
    /// </summary>
    public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __Local = (__GlobalContext)(object)GlobalContext;
      TranslationTransform __deepCopy = new TranslationTransform(GlobalContext);
      __deepCopy.__MOVE(this, GlobalContext);
      return __deepCopy;
    }
    /// <summary>
    /// Casts obj to TranslationTransform, so another type throws InvalidCastException; only OffsetX
    /// and OffsetY are copied.
    /// </summary>
    public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      TranslationTransform __typeInstance = (TranslationTransform)obj;
      OffsetX = (short)(__typeInstance.OffsetX);
      OffsetY = (short)(__typeInstance.OffsetY);
    }
    /// <summary>
    /// Ignores initRetains and inCopyCode, reinitialises through __init and always returns false.
    /// </summary>
    public override bool Setup(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __init(GlobalContext);
      bool __result = (bool)false;
      return __result;
    }
    /// <summary>
    /// Writes the shifted coordinates back into point; (1.5, 2) with offset (3, -1) becomes (4.5,
    /// 1).
    /// </summary>
    public override void OnAttach(Point2D point, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      point.X = (float)((point.X + OffsetX));
      point.Y = (float)((point.Y + OffsetY));
    }
    public override void OnDetach(PointQuad quad, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      short index = (short)0;
      index = (short)0;
      // Runs while index is not above 3, so it visits quad.points 0 through 3, and each corner is
      // shifted by OnAttach.
      for( ; ! (index > 3); index++)
      {
        Point2D corner = quad.points[(int)index];
        OnAttach(corner, GlobalContext);
      }
    }
    /// <summary>
    /// Integer version of OnAttach: the int sum of coordinate and offset is cast back to short and
    /// stored in point.
    /// </summary>
    public override void OnVisualChanged(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      point.X = (short)((short)(point.X + OffsetX));
      point.Y = (short)((short)(point.Y + OffsetY));
    }
    public override bool HandleCommand(PolygonShape polygon, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      // The parameter is reassigned to its deep copy before the vertices are shifted.
      // IncrementalUpdate is never set, so the method always returns false.
      polygon = (PolygonShape)polygon.__getDeepCopy(GlobalContext);
      bool IncrementalUpdate = (bool)false;
      short __CountVar1 = (short)0;
      __CountVar1 = (short)0;
      // polygon.kind serves as the vertex count: vertices 0 through kind - 1 are visited, and a
      // kind of 0 or less skips the loop.
      for( ; ! (__CountVar1 > (polygon.kind - 1)); __CountVar1++)
      {
        Point2D vertex = polygon.vertices[(int)__CountVar1];
        OnAttach(vertex, GlobalContext);
      }
      return IncrementalUpdate;
    }
    public override PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint CopyVisual(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      // Only reads the input, taken through its deep copy. The result is a new VisuPoint equal to
      // point plus the offsets: (10, 20) with offset (3, -4) gives (13, 16).
      point = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)point.__getDeepCopy(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
      copy.X = (short)((short)(point.X + OffsetX));
      copy.Y = (short)((short)(point.Y + OffsetY));
      return copy;
    }
    /// <summary>
    /// Rounds x and y to whole numbers with REAL_TO_INT before storing them. result is never
    /// assigned, so null is always returned.
    /// </summary>
    public virtual IValueAccessor SetOffset(float x, float y, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      IValueAccessor result = null;
      OffsetX = (short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(x));
      OffsetY = (short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(y));
      return result;
    }
    public override bool HandleEvent(PointList list, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      // Works on the deep copy of list and shifts list.Count VisuPoints through OnVisualChanged.
      // handled stays false, so false is always returned.
      list = (PointList)list.__getDeepCopy(GlobalContext);
      bool handled = (bool)false;
      short __CountVar2 = (short)0;
      __CountVar2 = (short)0;
      for( ; ! (__CountVar2 > (list.Count - 1)); __CountVar2++)
      {
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point = list.Points[(int)__CountVar2];
        OnVisualChanged(point, GlobalContext);
      }
      return handled;
    }
    /// <summary>
    /// Only the vertical offset applies to a level: level 10 with OffsetY 5 gives 15. OffsetX is
    /// ignored.
    /// </summary>
    public override short ForwardLevel(short level, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      short result = (short)0;
      result = (short)((short)(level + OffsetY));
      return result;
    }
    public override ChildSlots CopySlots(ChildSlots slots, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      // result is first a new ChildSlots and is then replaced by a deep copy of slots. Items 0
      // through 3 of that copy are shifted, and the copy is returned.
      slots = (ChildSlots)slots.__getDeepCopy(GlobalContext);
      ChildSlots result = new ChildSlots(GlobalContext);
      short i = (short)0;
      result = (ChildSlots)slots.__getDeepCopy(GlobalContext);
      i = (short)0;
      for( ; ! (i > 3); i = (short)((short)(i + 1)))
      {
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint Point = result.Items[(int)i];
        OnVisualChanged(Point, GlobalContext);
      }
      return result;
    }
    /// <summary>
    /// Inverse of CopyVisual: subtracts the offsets into a new VisuPoint, so (13, 16) with offset
    /// (3, -4) maps back to (10, 20).
    /// </summary>
    public override PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint CloneVisual(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      point = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)point.__getDeepCopy(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
      copy.X = (short)((short)(point.X - OffsetX));
      copy.Y = (short)((short)(point.Y - OffsetY));
      return copy;
    }
    /// <summary>
    /// Empty body, so calling it on this transform does nothing.
    /// </summary>
    public override void Invalidate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    }
    /// <summary>
    /// Unlike CopySlots, this shifts items 0 through 3 of the given slots directly, without making
    /// a copy.
    /// </summary>
    public override void OnSlotsChanged(ChildSlots slots, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      short index = (short)0;
      index = (short)0;
      for( ; ! (index > 3); index++)
      {
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point = slots.Items[(int)index];
        OnVisualChanged(point, GlobalContext);
      }
    }
  }
  /// <summary>
  /// Maps a point by multiplying each coordinate by ScaleX or ScaleY and then adding OffsetX or
  /// OffsetY, and CloneVisual reverses the mapping. None of these fields is declared here, so they
  /// come from ElementTransform2.
  /// </summary>
  public class ScaleOffsetTransform : ElementTransform2
  {
    /// <summary>
    /// Calls ResetState after the base constructor; its __init only delegates to the base __init.
    /// </summary>
    public ScaleOffsetTransform(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
    {
      __GlobalContext __Local = (__GlobalContext)(object)GlobalContext;
      ResetState(false, false, GlobalContext);
    }
    public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      base.__init(GlobalContext);
      __GlobalContext __Local = (__GlobalContext)(object)GlobalContext;
    }
    public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __Local = (__GlobalContext)(object)GlobalContext;
      ScaleOffsetTransform __deepCopy = new ScaleOffsetTransform(GlobalContext);
      __deepCopy.__MOVE(this, GlobalContext);
      return __deepCopy;
    }
    /// <summary>
    /// Copies all eleven inherited fields, including SecondaryX/Y, ExtraOffsetX/Y, Mode and
    /// GainX/Y, which the mapping methods here do not read.
    /// </summary>
    public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      ScaleOffsetTransform __typeInstance = (ScaleOffsetTransform)obj;
      OffsetX = (float)(__typeInstance.OffsetX);
      OffsetY = (float)(__typeInstance.OffsetY);
      ScaleX = (float)(__typeInstance.ScaleX);
      ScaleY = (float)(__typeInstance.ScaleY);
      SecondaryX = (float)(__typeInstance.SecondaryX);
      SecondaryY = (float)(__typeInstance.SecondaryY);
      ExtraOffsetX = (float)(__typeInstance.ExtraOffsetX);
      ExtraOffsetY = (float)(__typeInstance.ExtraOffsetY);
      Mode = (short)(__typeInstance.Mode);
      GainX = (float)(__typeInstance.GainX);
      GainY = (float)(__typeInstance.GainY);
    }
    /// <summary>
    /// Ignores both flags, reinitialises through __init and always returns false.
    /// </summary>
    public override bool ResetState(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __init(GlobalContext);
      bool __result = (bool)false;
      return __result;
    }
    public override PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint CopyVisual(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      point = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)point.__getDeepCopy(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
      // Converts the scaled coordinate and the offset with REAL_TO_INT separately, then adds them.
      // Example: X 10, ScaleX 2 and OffsetX 5 give 20 + 5 = 25.
      copy.X = (short)((short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(((float)(point.X)) * ScaleX)) + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(OffsetX)));
      copy.Y = (short)((short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(((float)(point.Y)) * ScaleY)) + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(OffsetY)));
      return copy;
    }
    /// <summary>
    /// Same formula as CopyVisual, but written back into point instead of a new VisuPoint.
    /// </summary>
    public override void OnVisualChanged(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      point.X = (short)((short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(((float)(point.X)) * ScaleX)) + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(OffsetX)));
      point.Y = (short)((short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(((float)(point.Y)) * ScaleY)) + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(OffsetY)));
    }
    public override PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint CloneVisual(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      point = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)point.__getDeepCopy(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
      // Reverses CopyVisual: subtracts the converted offset first, then divides by the scale. X
      // 25, OffsetX 5 and ScaleX 2 give (25 - 5) / 2 = 10.
      copy.X = (short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(((float)(point.X - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(OffsetX))) / ScaleX)));
      copy.Y = (short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(((float)(point.Y - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(OffsetY))) / ScaleY)));
      return copy;
    }
    /// <summary>
    /// Maps a level with the vertical terms only: level 10, ScaleY 1.5 and OffsetY 4 give 15 + 4 =
    /// 19.
    /// </summary>
    public override short ForwardLevel(short level, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      short result = (short)0;
      result = (short)((short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(((float)(level)) * ScaleY)) + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(OffsetY)));
      return result;
    }
    /// <summary>
    /// Empty override, so calling it has no effect.
    /// </summary>
    public override void Noop(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    }
  }
  /// <summary>
  /// Holds an array of IVisualisationIEC elements together with a Level. __init leaves Elements
  /// null, so code reading it must allow for null.
  /// </summary>
  public class ElementCollection
  {
    public PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC[] Elements;
    public short Level;
    public ElementCollection(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __Local = (__GlobalContext)(object)GlobalContext;
      ResetState(false, false, GlobalContext);
    }
    public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __Local = (__GlobalContext)(object)GlobalContext;
      Elements = null;
      Level = (short)0;
    }
    public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __Local = (__GlobalContext)(object)GlobalContext;
      ElementCollection __deepCopy = new ElementCollection(GlobalContext);
      __deepCopy.__MOVE(this, GlobalContext);
      return __deepCopy;
    }
    public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      ElementCollection __typeInstance = (ElementCollection)obj;
      // Assigns the array reference, so the copy and the source share one array, and element
      // changes show through both.
      Elements = (PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC[])(__typeInstance.Elements);
      Level = (short)(__typeInstance.Level);
    }
    public virtual bool ResetState(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __init(GlobalContext);
      bool __result = (bool)false;
      return __result;
    }
  }
  /// <summary>
  /// Computes the rectangle enclosing a polyline drawn with a line width. MinX, MinY, MaxX and MaxY
  /// are running bounds shared by all Expand methods. Kind, LineWidth, Tolerance and FlatEnds are
  /// set by ComputeBounds before the Expand methods read them. Here GetPoint returns an empty point
  /// and GetPointCount returns 0; a subclass overrides both to supply real points.
  /// </summary>
  public class PolylineBase
  {
    public float MinX;
    public float MinY;
    public float MaxX;
    public float MaxY;
    /// <summary>
    /// Kind 1, like a two-point line, makes the first and last points get end caps in
    /// ExpandBoundsForSegment.
    /// </summary>
    public short Kind;
    public short LineWidth;
    /// <summary>
    /// Multiplied by sin(angle / 2) and compared with 1 to choose between the mitre tip and
    /// ExpandBoundsAtCorner.
    /// </summary>
    public float Tolerance;
    /// <summary>
    /// When true, points that are not end caps add only themselves to the bounds, with no width.
    /// </summary>
    public bool FlatEnds;
    public PolylineBase(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __Local = (__GlobalContext)(object)GlobalContext;
      ResetState(false, false, GlobalContext);
    }
    public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __Local = (__GlobalContext)(object)GlobalContext;
      MinX = (float)0f;
      MinY = (float)0f;
      MaxX = (float)0f;
      MaxY = (float)0f;
      Kind = (short)0;
      LineWidth = (short)0;
      Tolerance = (float)0f;
      FlatEnds = (bool)false;
    }
    public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __Local = (__GlobalContext)(object)GlobalContext;
      PolylineBase __deepCopy = new PolylineBase(GlobalContext);
      __deepCopy.__MOVE(this, GlobalContext);
      return __deepCopy;
    }
    public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      PolylineBase __typeInstance = (PolylineBase)obj;
      MinX = (float)(__typeInstance.MinX);
      MinY = (float)(__typeInstance.MinY);
      MaxX = (float)(__typeInstance.MaxX);
      MaxY = (float)(__typeInstance.MaxY);
      Kind = (short)(__typeInstance.Kind);
      LineWidth = (short)(__typeInstance.LineWidth);
      Tolerance = (float)(__typeInstance.Tolerance);
      FlatEnds = (bool)(__typeInstance.FlatEnds);
    }
    public virtual bool ResetState(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __init(GlobalContext);
      bool __result = (bool)false;
      return __result;
    }
    /// <summary>
    /// Walks forward from index + 1, wrapping with the modulo and skipping points equal to the one
    /// at index, and returns a deep copy of the first point that differs. With A, A, B and index 0:
    /// j = 1 is still A, j = 2 is B, so B is returned. If all points equal it, the walk ends back
    /// at index and that point is returned. GetPointCount must not be 0, since integer % 0 throws
    /// DivideByZeroException.
    /// </summary>
    public virtual Point2D FindNextDistinctPoint(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      Point2D result = new Point2D(GlobalContext);
      short j = (short)0;
      Point2D current = new Point2D(GlobalContext);
      Point2D candidate = new Point2D(GlobalContext);
      current = (Point2D)GetPoint(index, GlobalContext);
      j = (short)(((short)(index + 1)) % GetPointCount(GlobalContext));
      candidate = (Point2D)GetPoint(j, GlobalContext);
      // The body is empty. The iterator advances j and reloads candidate, and the condition stops
      // at a differing point or back at index.
      for( ; ((candidate.X == current.X) & (candidate.Y == current.Y)) & ! (j == index); j = (short)(((short)(j + 1)) % GetPointCount(GlobalContext)), candidate = (Point2D)GetPoint(j, GlobalContext))
      {
      }
      result = (Point2D)candidate.__getDeepCopy(GlobalContext);
      return result;
    }
    /// <summary>
    /// Adds the two outer corners of a join at index to the bounds. The bisector is the sum of
    /// GetUnitX/GetUnitY of both neighbour-to-point vectors, scaled to (LineWidth / 2) * sin(angle
    /// / 2). A normal to it, scaled by (LineWidth / 2) * cos(angle / 2), is added for one corner
    /// and subtracted for the other. LineWidth 4 at angle pi/2 gives both factors as 2 * 0.7071 =
    /// 1.414.
    /// </summary>
    public virtual void ExpandBoundsAtCorner(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __Local = (__GlobalContext)(object)GlobalContext;
      Point2D point = new Point2D(GlobalContext);
      Point2D previous = new Point2D(GlobalContext);
      Point2D next = new Point2D(GlobalContext);
      Vector2D toPrevious = new Vector2D(GlobalContext);
      Vector2D toNext = new Vector2D(GlobalContext);
      float angle = (float)0f;
      Vector2D bisector = new Vector2D(GlobalContext);
      Vector2D otherBisector = new Vector2D(GlobalContext);
      Vector2D normal = new Vector2D(GlobalContext);
      float halfWidthSin = (float)0f;
      float halfWidthCos = (float)0f;
      Point2D firstCorner = new Point2D(GlobalContext);
      Point2D secondCorner = new Point2D(GlobalContext);
      point = (Point2D)GetPoint(index, GlobalContext);
      previous = (Point2D)FindPreviousDistinctPoint(index, GlobalContext);
      next = (Point2D)FindNextDistinctPoint(index, GlobalContext);
      toPrevious.Set((float)((float)(point.X - previous.X)), (float)((float)(point.Y - previous.Y)), GlobalContext);
      toNext.Set((float)((float)(point.X - next.X)), (float)((float)(point.Y - next.Y)), GlobalContext);
      Vector2D angleFirst = toPrevious;
      Vector2D angleSecond = toNext;
      float angleResult = (float)__Local.Visuelembase.VectorAngle(angleFirst, angleSecond, GlobalContext);
      angle = angleResult;
      halfWidthSin = (float)(((float)(LineWidth / 2f)) * ((float)System.Math.Sin((double)(angle / 2f))));
      bisector.Set((float)((float)(toPrevious.GetUnitX(GlobalContext) + toNext.GetUnitX(GlobalContext))), (float)((float)(toPrevious.GetUnitY(GlobalContext) + toNext.GetUnitY(GlobalContext))), GlobalContext);
      // Rescales only when the length differs, dividing by that length. ExpandBoundsForSegment
      // calls this only after returning early for nearly straight joins, where the unit sum would
      // be close to zero.
      if ((halfWidthSin != bisector.GetLength(GlobalContext)))
      {
        bisector.Scale((float)((float)((halfWidthSin / bisector.GetLength(GlobalContext)))), GlobalContext);
      }
      // The copy is taken before bisector.Add below, so the second corner starts from the same
      // scaled bisector rather than from the first corner's offset.
      otherBisector = (Vector2D)bisector.__getDeepCopy(GlobalContext);
      halfWidthCos = (float)(((float)(LineWidth / 2f)) * ((float)System.Math.Cos((double)(angle / 2f))));
      Vector2D normalSource = bisector;
      Vector2D normalResult = __Local.Visuelembase.VectorNormal(normalSource, GlobalContext);
      normal = normalResult;
      normal.Scale((float)halfWidthCos, GlobalContext);
      Vector2D normalForFirst = normal;
      bisector.Add(normalForFirst, GlobalContext);
      Vector2D normalForSecond = normal;
      otherBisector.Subtract(normalForSecond, GlobalContext);
      Point2D firstOrigin = point;
      Vector2D firstOffset = bisector;
      Point2D firstResult = __Local.Visuelembase.MovePoint(firstOrigin, firstOffset, GlobalContext);
      firstCorner = firstResult;
      Point2D secondOrigin = point;
      Vector2D secondOffset = otherBisector;
      Point2D secondResult = __Local.Visuelembase.MovePoint(secondOrigin, secondOffset, GlobalContext);
      secondCorner = secondResult;
      // Merges both corners into the running bounds; the Min values can only fall and the Max
      // values only rise.
      MinX = (float)((float)System.Math.Min((float)MinX, (float)((float)System.Math.Min((float)firstCorner.X, (float)secondCorner.X))));
      MinY = (float)((float)System.Math.Min((float)MinY, (float)((float)System.Math.Min((float)firstCorner.Y, (float)secondCorner.Y))));
      MaxX = (float)((float)System.Math.Max((float)MaxX, (float)((float)System.Math.Max((float)firstCorner.X, (float)secondCorner.X))));
      MaxY = (float)((float)System.Math.Max((float)MaxY, (float)((float)System.Math.Max((float)firstCorner.Y, (float)secondCorner.Y))));
    }
    /// <summary>
    /// Mirror of FindNextDistinctPoint that walks backwards. Adding the count before subtracting 1
    /// keeps j from going negative: with 4 points and index 0, j starts at (0 + 4 - 1) % 4 = 3. The
    /// count must be nonzero here as well.
    /// </summary>
    public virtual Point2D FindPreviousDistinctPoint(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      Point2D result = new Point2D(GlobalContext);
      short j = (short)0;
      Point2D current = new Point2D(GlobalContext);
      Point2D candidate = new Point2D(GlobalContext);
      current = (Point2D)GetPoint(index, GlobalContext);
      j = (short)(((short)(((short)(index + GetPointCount(GlobalContext))) - 1)) % GetPointCount(GlobalContext));
      candidate = (Point2D)GetPoint(j, GlobalContext);
      for( ; ((candidate.X == current.X) & (candidate.Y == current.Y)) & ! (j == index); j = (short)(((short)(((short)(j + GetPointCount(GlobalContext))) - 1)) % GetPointCount(GlobalContext)), candidate = (Point2D)GetPoint(j, GlobalContext))
      {
      }
      result = (Point2D)candidate.__getDeepCopy(GlobalContext);
      return result;
    }
    /// <summary>
    /// The base version always returns 0. With it, the ComputeBounds loop runs no iterations, and
    /// either Find...DistinctPoint would divide by zero in its modulo.
    /// </summary>
    public virtual short GetPointCount(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      short result = (short)0;
      short count = (short)0;
      result = (short)count;
      return result;
    }
    /// <summary>
    /// Chooses one of four treatments for the point at index: end cap, the bare point, the mitre
    /// tip, or the two join corners. A near-straight pass adds nothing.
    /// </summary>
    public virtual void ExpandBoundsForSegment(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __Local = (__GlobalContext)(object)GlobalContext;
      Point2D point = new Point2D(GlobalContext);
      Point2D previous = new Point2D(GlobalContext);
      Point2D next = new Point2D(GlobalContext);
      Vector2D toPrevious = new Vector2D(GlobalContext);
      Vector2D toNext = new Vector2D(GlobalContext);
      float angle = (float)0f;
      Vector2D bisector = new Vector2D(GlobalContext);
      float miterLength = (float)0f;
      Point2D miterPoint = new Point2D(GlobalContext);
      float pi = (float)3.141592f;
      point = (Point2D)GetPoint(index, GlobalContext);
      // When Kind is 1 or there are exactly two points, the first and last points get end caps
      // from ExpandBoundsAtEnd. The non-short-circuit | and & give the same result as || and &&
      // here.
      if ((Kind == 1 | GetPointCount(GlobalContext) == 2) & ((index == 0) | (index == (GetPointCount(GlobalContext) - 1))))
      {
        ExpandBoundsAtEnd(index, GlobalContext);
      }
      else
      {
        // A width of 0 or 1, or FlatEnds, adds just the point itself.
        if (((LineWidth == 0) | (LineWidth == 1)) | FlatEnds)
        {
          MinX = (float)((float)System.Math.Min((float)MinX, (float)point.X));
          MinY = (float)((float)System.Math.Min((float)MinY, (float)point.Y));
          MaxX = (float)((float)System.Math.Max((float)MaxX, (float)point.X));
          MaxY = (float)((float)System.Math.Max((float)MaxY, (float)point.Y));
        }
        else
        {
          // After skipping duplicates, toPrevious and toNext both point from a neighbour to this
          // point, so the angle between them is the angle of the join.
          previous = (Point2D)FindPreviousDistinctPoint(index, GlobalContext);
          next = (Point2D)FindNextDistinctPoint(index, GlobalContext);
          toPrevious.Set((float)((float)(point.X - previous.X)), (float)((float)(point.Y - previous.Y)), GlobalContext);
          toNext.Set((float)((float)(point.X - next.X)), (float)((float)(point.Y - next.Y)), GlobalContext);
          Vector2D angleFirst = toPrevious;
          Vector2D angleSecond = toNext;
          float angleResult = (float)__Local.Visuelembase.VectorAngle(angleFirst, angleSecond, GlobalContext);
          angle = angleResult;
          // angle is compared with pi, so it is taken in radians. Within 0.0001 of pi the line
          // passes straight through; the two vectors are then opposite, and their unit sum used
          // below would be near zero.
          if ((pi - angle) < 0.0001f)
          {
            return;
          }
          // A product below 1 selects the two-corner join; otherwise the mitre tip is used. At a
          // right angle (sin(pi/4) = 0.7071), Tolerance 1 gives 0.707 and the corner path, while
          // Tolerance 2 gives 1.414 and the mitre path.
          if (1f > ((float)(Tolerance * ((float)System.Math.Sin((double)(angle / 2f))))))
          {
            ExpandBoundsAtCorner(index, GlobalContext);
          }
          else
          {
            // The mitre length is LineWidth / (2 * sin(angle / 2)). LineWidth 4 at a right angle
            // gives 4 / 1.414 = 2.83, and sharper angles give longer tips.
            miterLength = (float)(LineWidth / ((float)(2f * ((float)System.Math.Sin((double)(angle / 2f))))));
            bisector.Set((float)((float)(toPrevious.GetUnitX(GlobalContext) + toNext.GetUnitX(GlobalContext))), (float)((float)(toPrevious.GetUnitY(GlobalContext) + toNext.GetUnitY(GlobalContext))), GlobalContext);
            if ((miterLength != bisector.GetLength(GlobalContext)))
            {
              bisector.Scale((float)((float)((miterLength / bisector.GetLength(GlobalContext)))), GlobalContext);
            }
            Point2D miterOrigin = point;
            Vector2D miterOffset = bisector;
            // The tip is the point moved along the rescaled bisector, and only this one point is
            // merged into the bounds.
            Point2D miterResult = __Local.Visuelembase.MovePoint(miterOrigin, miterOffset, GlobalContext);
            miterPoint = miterResult;
            MinX = (float)((float)System.Math.Min((float)MinX, (float)miterPoint.X));
            MinY = (float)((float)System.Math.Min((float)MinY, (float)miterPoint.Y));
            MaxX = (float)((float)System.Math.Max((float)MaxX, (float)miterPoint.X));
            MaxY = (float)((float)System.Math.Max((float)MaxY, (float)miterPoint.Y));
          }
        }
      }
    }
    /// <summary>
    /// Stores the four style values in fields first, because the Expand methods read them from
    /// there. It then seeds all four bounds with point 0 and expands for every index from 0 to
    /// count - 1. Point 0 is read before the count is checked, so at least one point is expected.
    /// </summary>
    public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ComputeBounds(short kind, short lineWidth, float tolerance, bool flatEnds, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle bounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
      Point2D first = new Point2D(GlobalContext);
      short i = (short)0;
      first = (Point2D)GetPoint(0, GlobalContext);
      MinX = (float)first.X;
      MaxX = (float)first.X;
      MinY = (float)first.Y;
      MaxY = (float)first.Y;
      Kind = kind;
      LineWidth = lineWidth;
      Tolerance = tolerance;
      FlatEnds = flatEnds;
      i = (short)0;
      for( ; ! (i > (GetPointCount(GlobalContext) - 1)); i = (short)((short)(i + 1)))
      {
        ExpandBoundsForSegment(i, GlobalContext);
      }
      bounds.TopLeft.X = (short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(MinX));
      bounds.TopLeft.Y = (short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(MinY));
      // MaxX and MaxY are increased by 1 before conversion, so the bottom-right lies one past the
      // largest coordinate. Points (0,0), (10,5) and (20,0) with Kind 0 and LineWidth 1 add only
      // themselves, so the rectangle is (0,0)-(21,6).
      bounds.BottomRight.X = (short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(MaxX + 1d)));
      bounds.BottomRight.Y = (short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(MaxY + 1d)));
      return bounds;
    }
    /// <summary>
    /// The base version returns a freshly created Point2D whatever the index is.
    /// </summary>
    public virtual Point2D GetPoint(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      Point2D result = new Point2D(GlobalContext);
      return result;
    }
    /// <summary>
    /// Handles the first and last points. The neighbour is the next point for index 0 and the
    /// previous point for the last index; for any other index it stays a freshly created Point2D.
    /// Two edge points are placed on either side along the normal of the direction from the
    /// neighbour, and both are merged into the bounds.
    /// </summary>
    public virtual void ExpandBoundsAtEnd(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __Local = (__GlobalContext)(object)GlobalContext;
      Point2D point = new Point2D(GlobalContext);
      Point2D neighbour = new Point2D(GlobalContext);
      Vector2D firstNormal = new Vector2D(GlobalContext);
      Vector2D secondNormal = new Vector2D(GlobalContext);
      Vector2D direction = new Vector2D(GlobalContext);
      Point2D firstEdge = new Point2D(GlobalContext);
      Point2D secondEdge = new Point2D(GlobalContext);
      point = (Point2D)GetPoint(index, GlobalContext);
      if (index == 0)
      {
        neighbour = (Point2D)GetPoint((short)((short)(index + 1)), GlobalContext);
      }
      else if (index == (GetPointCount(GlobalContext) - 1))
      {
        neighbour = (Point2D)GetPoint((short)((short)(index - 1)), GlobalContext);
      }
      direction.Set((float)(((float)(point.X - neighbour.X))), (float)(((float)(point.Y - neighbour.Y))), GlobalContext);
      Vector2D normalSource = direction;
      Vector2D normalResult = __Local.Visuelembase.VectorNormal(normalSource, GlobalContext);
      firstNormal = normalResult;
      // The copy is taken before firstNormal is scaled, so each normal is scaled once, starting
      // from the same unscaled value.
      secondNormal = (Vector2D)firstNormal.__getDeepCopy(GlobalContext);
      firstNormal.Scale((float)((float)((LineWidth / 2f))), GlobalContext);
      // -LineWidth is int arithmetic on the short and is then divided by 2f. Width 6 gives +3
      // above and -3 here.
      secondNormal.Scale((float)((float)((-LineWidth / 2f))), GlobalContext);
      Point2D firstOrigin = point;
      Vector2D firstOffset = firstNormal;
      Point2D firstResult = __Local.Visuelembase.MovePoint(firstOrigin, firstOffset, GlobalContext);
      firstEdge = firstResult;
      Point2D secondOrigin = point;
      Vector2D secondOffset = secondNormal;
      Point2D secondResult = __Local.Visuelembase.MovePoint(secondOrigin, secondOffset, GlobalContext);
      secondEdge = secondResult;
      MinX = (float)((float)System.Math.Min((float)MinX, (float)((float)System.Math.Min((float)firstEdge.X, (float)secondEdge.X))));
      MinY = (float)((float)System.Math.Min((float)MinY, (float)((float)System.Math.Min((float)firstEdge.Y, (float)secondEdge.Y))));
      MaxX = (float)((float)System.Math.Max((float)MaxX, (float)((float)System.Math.Max((float)firstEdge.X, (float)secondEdge.X))));
      MaxY = (float)((float)System.Math.Max((float)MaxY, (float)((float)System.Math.Max((float)firstEdge.Y, (float)secondEdge.Y))));
    }
    /// <summary>
    /// Empty in the base class.
    /// </summary>
    public virtual void Finish(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    }
  }
  /// <summary>
  /// Supplies PolylineBase with points from the Source list, widening each integer VisuPoint to a
  /// float Point2D.
  /// </summary>
  public class PolylineElement : PolylineBase
  {
    /// <summary>
    /// __init replaces this with a new PointList; __MOVE and ComputeBoundsFromPoints replace it
    /// with a deep copy.
    /// </summary>
    public PointList Source;
    public PolylineElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
    {
      __GlobalContext __Local = (__GlobalContext)(object)GlobalContext;
      ResetState(false, false, GlobalContext);
    }
    public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      base.__init(GlobalContext);
      __GlobalContext __Local = (__GlobalContext)(object)GlobalContext;
      Source = new PointList(GlobalContext);
    }
    public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __Local = (__GlobalContext)(object)GlobalContext;
      PolylineElement __deepCopy = new PolylineElement(GlobalContext);
      __deepCopy.__MOVE(this, GlobalContext);
      return __deepCopy;
    }
    public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      // Repeats the PolylineBase field copies instead of calling base.__MOVE, and takes Source
      // through __getDeepCopy rather than sharing the reference.
      PolylineElement __typeInstance = (PolylineElement)obj;
      MinX = (float)(__typeInstance.MinX);
      MinY = (float)(__typeInstance.MinY);
      MaxX = (float)(__typeInstance.MaxX);
      MaxY = (float)(__typeInstance.MaxY);
      Kind = (short)(__typeInstance.Kind);
      LineWidth = (short)(__typeInstance.LineWidth);
      Tolerance = (float)(__typeInstance.Tolerance);
      FlatEnds = (bool)(__typeInstance.FlatEnds);
      Source = (PointList)((__typeInstance.Source).__getDeepCopy(GlobalContext));
    }
    public override bool ResetState(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __init(GlobalContext);
      bool __result = (bool)false;
      return __result;
    }
    public override void Finish(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    }
    public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ComputeBoundsFromPoints(PointList points, short kind, short lineWidth, float tolerance, bool flatEnds, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      points = (PointList)points.__getDeepCopy(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle create = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
      // Source must be filled before ComputeBounds runs, because ComputeBounds reads points only
      // through GetPoint and GetPointCount, which read Source. In the other order, ComputeBounds
      // would measure the previous list.
      Source = (PointList)points.__getDeepCopy(GlobalContext);
      create = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)ComputeBounds(kind, lineWidth, tolerance, flatEnds, GlobalContext);
      return create;
    }
    /// <summary>
    /// Source.Count drives the loop in ComputeBounds and the wrap-around modulo in the
    /// Find...DistinctPoint methods.
    /// </summary>
    public override short GetPointCount(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      short result = (short)0;
      short i = (short)0;
      i = (short)(Source.Count);
      result = (short)i;
      return result;
    }
    /// <summary>
    /// Reads Source.Points at index without comparing it to Count, and widens the short coordinates
    /// to float.
    /// </summary>
    public override Point2D GetPoint(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      Point2D result = new Point2D(GlobalContext);
      result.X = (float)(Source.Points[(int)index].X);
      result.Y = (float)(Source.Points[(int)index].Y);
      return result;
    }
  }
}
