/*
 * Defines the geometry values for visualisation elements: positions and offsets with float X/Y and
 * an IsInteger mode flag, plus a shape element and a line element built on them. Every class
 * follows the same lifecycle: the constructor calls Initialize, which calls __init to reset the
 * fields. __getDeepCopy builds a fresh, initialized instance and then lets __MOVE overwrite it
 * from the source, deep-copying nested objects. Arithmetic and transform methods work in place on
 * the caller's fields unless their name returns a new value. In integer mode, several methods pass
 * coordinates through REAL_TO_INT before use, while others ignore the flag. LineElement keeps a
 * snapshot of its last Effect so it can invalidate the visualisation only when the transform
 * actually changes.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
using System;

/// <summary>
/// Plain shape data: numeric Kind, Style and Attributes, modified and visible flags, and four
/// geometry objects, each owned by this element.
/// </summary>
public class ShapeElement : VisuElement2
{
  public long Kind;
  public long Style;
  public long Attributes;
  public bool IsModified;
  public bool IsVisible;
  /// <summary>
  /// Position, Size, Offset and Extent are replaced with new objects in __init and with deep copies
  /// in __MOVE, so two shapes never share them after either step.
  /// </summary>
  public RealPosition Position;
  public RealOffset Size;
  public RealOffset Offset;
  public RealOffset Extent;

  public ShapeElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
  {
    __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

    // Initialize only calls __init, so a new shape starts with IsVisible true, zero numbers and
    // zeroed geometry objects.
    this.Initialize(false, false, GlobalContext);
  }

  public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // The base reset runs first, so the fields below are set on top of whatever the base class
    // initializes.
    base.__init(GlobalContext);
    __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

    Kind = (long)(0);
    Style = (long)(0);
    Attributes = (long)(0);
    IsModified = (bool)(false);
    // IsVisible is the only field that starts true; IsModified and the numeric fields start at
    // zero or false.
    IsVisible = (bool)(true);
    Position = new RealPosition(GlobalContext);
    Size = new RealOffset(GlobalContext);
    Offset = new RealOffset(GlobalContext);
    Extent = new RealOffset(GlobalContext);
  }

  public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

    // The new instance is fully initialized by its constructor, then every field is overwritten
    // from this one by __MOVE.
    ShapeElement copy = new ShapeElement(GlobalContext);
    copy.__MOVE(this, GlobalContext);
    return copy;
  }

  public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    ShapeElement source = (ShapeElement)obj;
    // Flags and Bounds from the base class are copied by plain assignment, while the four geometry
    // fields below get their own copies through __getDeepCopy.
    Flags = source.Flags;
    Bounds = source.Bounds;
    Kind = source.Kind;
    Style = source.Style;
    Attributes = source.Attributes;
    IsModified = source.IsModified;
    IsVisible = source.IsVisible;
    Position = (RealPosition)source.Position.__getDeepCopy(GlobalContext);
    Size = (RealOffset)source.Size.__getDeepCopy(GlobalContext);
    Offset = (RealOffset)source.Offset.__getDeepCopy(GlobalContext);
    Extent = (RealOffset)source.Extent.__getDeepCopy(GlobalContext);
  }

  public virtual bool Initialize(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // [BODY-BEGIN]
    bool result = false;

    // Both arguments are ignored; the method re-runs __init and returns false.
    this.__init(GlobalContext);
    return result;
    // [BODY-END]
  }

}

/// <summary>
/// Transform element that remembers the Effect it last applied, so that TransformPoints can detect
/// a change and request a redraw.
/// </summary>
public class LineElement : ElementTransform
{
  /// <summary>
  /// Snapshot of Effect taken at the end of each TransformPoints call; HasChanged compares the
  /// current Effect against it.
  /// </summary>
  public ElementState LastEffect;

  public LineElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
  {
    __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

    this.Initialize(false, false, GlobalContext);
  }

  public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    base.__init(GlobalContext);
    __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

    LastEffect = new ElementState(GlobalContext);
  }

  public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

    LineElement copy = new LineElement(GlobalContext);
    copy.__MOVE(this, GlobalContext);
    return copy;
  }

  public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    LineElement source = (LineElement)obj;
    // Both states are deep-copied so the copy and the source can change their transforms
    // independently.
    Effect = (ElementState)source.Effect.__getDeepCopy(GlobalContext);
    LastEffect = (ElementState)source.LastEffect.__getDeepCopy(GlobalContext);
  }

  public override bool Initialize(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // [BODY-BEGIN]
    bool result = false;

    this.__init(GlobalContext);
    return result;
    // [BODY-END]
  }

  /// <summary>
  /// Overrides the base Refresh with an empty body, so refreshing a line element does nothing here.
  /// </summary>
  public override void Refresh(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
  }

  public virtual bool HasChanged(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // [BODY-BEGIN]
    bool result = false;

    // True as soon as any one of movement X, movement Y, Rotation, InteriorRotation or Scale
    // differs from the snapshot; for example, a change of movement X alone from 0 to 5 returns
    // true.
    result = (((((Effect.Movement.X != LastEffect.Movement.X) || (Effect.Movement.Y != LastEffect.Movement.Y)) || (Effect.Rotation != LastEffect.Rotation)) || (Effect.InteriorRotation != LastEffect.InteriorRotation)) || (Effect.Scale != LastEffect.Scale));
    return result;
    // [BODY-END]
  }

  public override bool Validate(bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // [BODY-BEGIN]
    bool result = false;

    // Returns false without checking anything.
    return result;
    // [BODY-END]
  }

  public override bool TransformPoints(short pointCount, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] points, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint origin, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
    // [BODY-BEGIN]
    bool result = false;

    // The comparison must run before LastEffect is updated below, otherwise it would compare
    // Effect against itself and never invalidate.
    if (HasChanged(GlobalContext))
    {
      __globalcontext.Visuelembase.InvalidateVisu(GlobalContext);
    }
    base.TransformPoints(pointCount, points, origin, GlobalContext);
    // A deep copy is stored rather than the Effect reference; with a shared reference, later
    // changes to Effect would also change the snapshot and HasChanged would stay false.
    LastEffect = (ElementState)Effect.__getDeepCopy(GlobalContext);
    return result;
    // [BODY-END]
  }

}

/// <summary>
/// Point with float coordinates; IsInteger selects integer handling in Add and TransformBy and is
/// carried over by Difference, ToOffset and ScaleAround.
/// </summary>
public class RealPosition
{
  public float X;
  public float Y;
  /// <summary>
  /// None of the SetFrom methods, SetXY or Translate change this flag; only __init, __MOVE and
  /// ScaleAround set it.
  /// </summary>
  public bool IsInteger;

  public RealPosition(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

    this.Initialize(false, false, GlobalContext);
  }

  public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

    X = (float)(0.0f);
    Y = (float)(0.0f);
    IsInteger = (bool)(false);
  }

  public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

    RealPosition copy = new RealPosition(GlobalContext);
    copy.__MOVE(this, GlobalContext);
    return copy;
  }

  public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    RealPosition source = (RealPosition)obj;
    X = (float)source.X;
    Y = (float)source.Y;
    IsInteger = (bool)source.IsInteger;
  }

  /// <summary>
  /// Builds the checksum by adding each value to the running sum after a ror call with arguments 2
  /// and 32, then passing the sum through ror with 3 and 32.
  /// </summary>
  public virtual long __checksum()
  {
    long cs = 0L;

    // The cast to long drops the fraction, so X values of 1.2 and 1.9 give the same checksum.
    cs += PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror((long)X, 2, 32);
    cs = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(cs, 3, 32);
    cs += PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror((long)Y, 2, 32);
    cs = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(cs, 3, 32);
    // The flag is folded in as one of two fixed constants instead of as 0 or 1.
    cs += PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror((long)(IsInteger ? 65552 : 131840), 2, 32);
    cs = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(cs, 3, 32);
    return cs;
  }

  public virtual bool Initialize(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // [BODY-BEGIN]
    bool result = false;

    this.__init(GlobalContext);
    return result;
    // [BODY-END]
  }

  public virtual long GetChecksum(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // [BODY-BEGIN]
    return this.__checksum();
    // [BODY-END]
  }

  public virtual void Subtract(RealOffset offset, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // [BODY-BEGIN]
    X = (float)((float)(X - offset.X));
    Y = (float)((float)(Y - offset.Y));
    // [BODY-END]
  }

  public virtual void Refresh(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // [BODY-BEGIN]
    // [BODY-END]
  }

  public virtual void AddByValue(RealOffset offset, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // [BODY-BEGIN]
    offset = (RealOffset)offset.__getDeepCopy(GlobalContext);
    RealOffset added = offset;

    this.Add(added, GlobalContext);
    // [BODY-END]
  }

  public virtual void TransformBy(VisualElement element, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // [BODY-BEGIN]
    Point2D point = new Point2D(GlobalContext);
    PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint visuPoint = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);

    // In integer mode the point goes through a VisuPoint with integer coordinates; otherwise it
    // goes through a float Point2D. Both branches use mode 3, the value of ShortValues.Absolute.
    if (IsInteger)
    {
      visuPoint.X = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(X);
      visuPoint.Y = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(Y);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint target = visuPoint;

      element.SetInnerValue(3, target, GlobalContext);
      // transformed and target refer to the same visuPoint object, so any values the element
      // writes into it during SetInnerValue are what get copied back into X and Y.
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint transformed = visuPoint;

      this.SetFromVisuPoint(transformed, GlobalContext);
    }
    else
    {
      point.X = (float)(X);
      point.Y = (float)(Y);
      Point2D target = point;

      element.ApplyTransformToPoint(3, target, GlobalContext);
      // Same aliasing as the integer branch: point is read back after ApplyTransformToPoint, so
      // the result depends on that call updating it in place.
      Point2D transformed = point;

      this.SetFromPoint2D(transformed, GlobalContext);
    }
    // [BODY-END]
  }

  public virtual RealPosition Plus(RealOffset offset, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // [BODY-BEGIN]
    RealPosition result = new RealPosition(GlobalContext);

    // The result is a copy of this position, so Plus leaves both this position and the offset
    // unchanged.
    result = (RealPosition)this.__getDeepCopy(GlobalContext);
    RealOffset added = offset;

    result.Add(added, GlobalContext);
    return result;
    // [BODY-END]
  }

  /// <summary>
  /// Only integer mode converts the offset through REAL_TO_INT before adding; for example, X 10
  /// plus offset 2.0 gives 12 either way, but a fractional offset adds only its converted integer
  /// in integer mode.
  /// </summary>
  public virtual void Add(RealOffset offset, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // [BODY-BEGIN]
    if (IsInteger)
    {
      X = (float)((float)(X + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(offset.X)));
      Y = (float)((float)(Y + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(offset.Y)));
    }
    else
    {
      X = (float)((float)(X + offset.X));
      Y = (float)((float)(Y + offset.Y));
    }
    // [BODY-END]
  }

  /// <summary>
  /// Returns this minus other as a new offset that takes its IsInteger flag from this position, not
  /// from other.
  /// </summary>
  public virtual RealOffset Difference(RealPosition other, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // [BODY-BEGIN]
    RealOffset result = new RealOffset(GlobalContext);

    result.X = (float)(X - other.X);
    result.Y = (float)(Y - other.Y);
    result.IsInteger = (bool)IsInteger;
    return result;
    // [BODY-END]
  }

  /// <summary>
  /// Rotates this point about center: it takes the vector from center to this point, rotates it in
  /// place, then adds it back onto center.
  /// </summary>
  public virtual RealPosition RotateAround(float angle, RealPosition center, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // [BODY-BEGIN]
    RealPosition result = new RealPosition(GlobalContext);
    RealOffset offset = new RealOffset(GlobalContext);

    RealPosition reference = center;

    RealOffset difference = this.Difference(reference, GlobalContext);
    offset = difference;
    offset.Rotate((float)(angle), GlobalContext);
    RealOffset rotated = offset;

    // Plus copies center, so center is not moved. If center is in integer mode, the rotated offset
    // is converted through REAL_TO_INT as it is added.
    RealPosition moved = center.Plus(rotated, GlobalContext);
    result = moved;
    return result;
    // [BODY-END]
  }

  public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ToVisuPoint(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // [BODY-BEGIN]
    PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);

    // Both coordinates are converted through REAL_TO_INT because VisuPoint holds integers.
    result.X = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(X);
    result.Y = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(Y);
    return result;
    // [BODY-END]
  }

  public virtual long ToPacked(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
    // [BODY-BEGIN]
    long result = 0L;

    // The mask keeps only the low 32 bits, so a negative value from PackSizeToDword becomes its
    // unsigned 32-bit equivalent; for example, -1 becomes 4294967295.
    result = (long)((long)(__globalcontext.Visuelembase.PackSizeToDword(this.ToVisuPoint(GlobalContext), GlobalContext)) & 4294967295L);
    return result;
    // [BODY-END]
  }

  public virtual void SetFromShapePoint(ShapePoint point, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // [BODY-BEGIN]
    X = (float)(point.X);
    Y = (float)(point.Y);
    // [BODY-END]
  }

  public virtual void SetFromPoint2D(Point2D point, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // [BODY-BEGIN]
    X = (float)(point.X);
    Y = (float)(point.Y);
    // [BODY-END]
  }

  public virtual void SetXY(short x, short y, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // [BODY-BEGIN]
    X = (float)(x);
    Y = (float)(y);
    // [BODY-END]
  }

  /// <summary>
  /// Moves the point toward or away from center by scale divided by Scaling.Divisor, and returns a
  /// new position with the same IsInteger flag.
  /// </summary>
  public virtual RealPosition ScaleAround(float scale, RealPosition center, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
    // [BODY-BEGIN]
    RealPosition result = new RealPosition(GlobalContext);

    result.IsInteger = (bool)IsInteger;
    // Worked case, if Divisor held 100: center.X 10, X 20 and scale 200 give 10 + 200 * 10 / 100 =
    // 30. A zero Divisor makes the float division produce an infinity or NaN rather than an
    // exception.
    result.X = (float)((float)(center.X + ((float)((float)(scale * ((float)((float)(X - center.X)))) / __globalcontext.Visuelembase.Scaling.Divisor))));
    result.Y = (float)((float)(center.Y + ((float)((float)(scale * ((float)((float)(Y - center.Y)))) / __globalcontext.Visuelembase.Scaling.Divisor))));
    return result;
    // [BODY-END]
  }

  public virtual RealOffset ToOffset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // [BODY-BEGIN]
    RealOffset result = new RealOffset(GlobalContext);

    result.X = (float)(X);
    result.Y = (float)(Y);
    result.IsInteger = (bool)IsInteger;
    return result;
    // [BODY-END]
  }

  public virtual void SetFromVisuPoint(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // [BODY-BEGIN]
    X = (float)(point.X);
    Y = (float)(point.Y);
    // [BODY-END]
  }

  public virtual Point2D ToPoint2D(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // [BODY-BEGIN]
    Point2D result = new Point2D(GlobalContext);

    result.X = (float)(X);
    result.Y = (float)(Y);
    return result;
    // [BODY-END]
  }

  public virtual void Translate(float dx, float dy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // [BODY-BEGIN]
    X = (float)((float)(X + dx));
    Y = (float)((float)(Y + dy));
    // [BODY-END]
  }

  /// <summary>
  /// Gets a VisuPoint from Visuelembase.ext and copies its coordinates; IsInteger is left
  /// unchanged.
  /// </summary>
  public virtual void SetFromPacked(long packed, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
    // [BODY-BEGIN]
    PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);

    point = __globalcontext.Visuelembase.ext(packed, GlobalContext);
    PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint unpacked = point;

    this.SetFromVisuPoint(unpacked, GlobalContext);
    // [BODY-END]
  }

}

/// <summary>
/// Offset or size with float X/Y and the same IsInteger flag as RealPosition; only TransformOffset
/// and TransformExtent check the flag.
/// </summary>
public class RealOffset
{
  public float X;
  public float Y;
  public bool IsInteger;

  public RealOffset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

    this.Initialize(false, false, GlobalContext);
  }

  public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

    X = (float)(0.0f);
    Y = (float)(0.0f);
    IsInteger = (bool)(false);
  }

  public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

    RealOffset copy = new RealOffset(GlobalContext);
    copy.__MOVE(this, GlobalContext);
    return copy;
  }

  public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    RealOffset source = (RealOffset)obj;
    X = (float)source.X;
    Y = (float)source.Y;
    IsInteger = (bool)source.IsInteger;
  }

  /// <summary>
  /// Same checksum scheme as RealPosition, so a position and an offset with equal X, Y and flag
  /// give the same value.
  /// </summary>
  public virtual long __checksum()
  {
    long cs = 0L;

    cs += PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror((long)X, 2, 32);
    cs = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(cs, 3, 32);
    cs += PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror((long)Y, 2, 32);
    cs = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(cs, 3, 32);
    cs += PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror((long)(IsInteger ? 65552 : 131840), 2, 32);
    cs = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(cs, 3, 32);
    return cs;
  }

  public virtual bool Initialize(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // [BODY-BEGIN]
    bool result = false;

    this.__init(GlobalContext);
    return result;
    // [BODY-END]
  }

  public virtual long GetChecksum(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // [BODY-BEGIN]
    return this.__checksum();
    // [BODY-END]
  }

  public virtual RealPosition ToPosition(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // [BODY-BEGIN]
    RealPosition result = new RealPosition(GlobalContext);

    result.X = (float)(X);
    result.Y = (float)(Y);
    result.IsInteger = (bool)IsInteger;
    return result;
    // [BODY-END]
  }

  /// <summary>
  /// Integer mode maps X with ForwardIndex and Y with ForwardCount on converted integer values;
  /// float mode uses ApplyTransformToPoint with mode 1, the value of ShortValues.Relative.
  /// </summary>
  public virtual void TransformOffset(VisualElement element, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // [BODY-BEGIN]
    Point2D point = new Point2D(GlobalContext);

    if (IsInteger)
    {
      X = (float)(element.ForwardIndex(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(X), GlobalContext));
      Y = (float)(element.ForwardCount(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(Y), GlobalContext));
    }
    else
    {
      point.X = (float)(X);
      point.Y = (float)(Y);
      Point2D target = point;

      element.ApplyTransformToPoint(1, target, GlobalContext);
      // point is read back after the call, so the result relies on the element updating the
      // Point2D in place.
      X = (float)(point.X);
      Y = (float)(point.Y);
    }
    // [BODY-END]
  }

  public virtual void SubtractByValue(RealOffset other, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // [BODY-BEGIN]
    other = (RealOffset)other.__getDeepCopy(GlobalContext);
    RealOffset subtracted = other;

    this.Subtract(subtracted, GlobalContext);
    // [BODY-END]
  }

  public virtual void Translate(float dx, float dy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // [BODY-BEGIN]
    X = (float)((float)(X + dx));
    Y = (float)((float)(Y + dy));
    // [BODY-END]
  }

  public virtual bool TransformExtent(VisualElement element, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // [BODY-BEGIN]
    bool result = false;
    Point2D point = new Point2D(GlobalContext);

    // Integer mode transforms X with ForwardLimit and Y with ForwardCode, both on
    // rounded values.
    if (IsInteger)
    {
      X = (float)(element.ForwardLimit(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(X), GlobalContext));
      Y = (float)(element.ForwardCode(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(Y), GlobalContext));
    }
    else
    {
      point.X = (float)(X);
      point.Y = (float)(Y);
      Point2D target = point;

      // Mode 2 equals ShortValues.Extent; as in TransformOffset, the transformed values are read
      // back from the same point object.
      element.ApplyTransformToPoint(2, target, GlobalContext);
      X = (float)(point.X);
      Y = (float)(point.Y);
    }
    // result is never set, so this returns false in both branches.
    return result;
    // [BODY-END]
  }

  public virtual void MultiplyBy(short factorX, short factorY, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // [BODY-BEGIN]
    X = (float)((float)(X * factorX));
    Y = (float)((float)(Y * factorY));
    // [BODY-END]
  }

  public virtual void SetFromShapeExtra(ShapePoint point, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // [BODY-BEGIN]
    X = (float)(point.Extra1);
    Y = (float)(point.Extra2);
    // [BODY-END]
  }

  /// <summary>
  /// Works on a copy of this offset, so neither operand changes. Unlike RealPosition.Add, this Add
  /// never converts through REAL_TO_INT, whatever IsInteger holds.
  /// </summary>
  public virtual RealOffset Plus(RealOffset size, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // [BODY-BEGIN]
    RealOffset result = new RealOffset(GlobalContext);

    result = (RealOffset)this.__getDeepCopy(GlobalContext);
    RealOffset added = size;

    result.Add(added, GlobalContext);
    return result;
    // [BODY-END]
  }

  public virtual void Subtract(RealOffset other, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // [BODY-BEGIN]
    X = (float)((float)(X - other.X));
    Y = (float)((float)(Y - other.Y));
    // [BODY-END]
  }

  public virtual RealOffset Rotated(short angle, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // [BODY-BEGIN]
    RealOffset result = new RealOffset(GlobalContext);

    // The copy is rotated in place and returned; the short angle is widened to float for Rotate.
    result = (RealOffset)this.__getDeepCopy(GlobalContext);
    result.Rotate(angle, GlobalContext);
    return result;
    // [BODY-END]
  }

  public virtual RealOffset Minus(RealOffset other, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // [BODY-BEGIN]
    RealOffset result = new RealOffset(GlobalContext);

    // Works on a copy, so this offset and other keep their values.
    result = (RealOffset)this.__getDeepCopy(GlobalContext);
    RealOffset subtracted = other;

    result.Subtract(subtracted, GlobalContext);
    return result;
    // [BODY-END]
  }

  public virtual void Add(RealOffset size, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // [BODY-BEGIN]
    X = (float)((float)(X + size.X));
    Y = (float)((float)(Y + size.Y));
    // [BODY-END]
  }

  public virtual void Negate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // [BODY-BEGIN]
    this.MultiplyBy(-1, -1, GlobalContext);
    // [BODY-END]
  }

  /// <summary>
  /// Copies only the coordinates; this offset keeps its own IsInteger flag.
  /// </summary>
  public virtual void SetFromPosition(RealPosition position, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // [BODY-BEGIN]
    X = (float)(position.X);
    Y = (float)(position.Y);
    // [BODY-END]
  }

  public virtual void SetFromVisuPoint(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // [BODY-BEGIN]
    X = (float)(point.X);
    Y = (float)(point.Y);
    // [BODY-END]
  }

  public virtual void SetFromPoint2D(Point2D point, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // [BODY-BEGIN]
    X = (float)(point.X);
    Y = (float)(point.Y);
    // [BODY-END]
  }

  public virtual void Refresh(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // [BODY-BEGIN]
    // [BODY-END]
  }

  /// <summary>
  /// Rotates this offset in place after converting angle through DegreesToRadians. The returned
  /// object is a separate new offset.
  /// </summary>
  public virtual RealOffset Rotate(float angle, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
    // [BODY-BEGIN]
    RealOffset result = new RealOffset(GlobalContext);
    float radians = 0.0f;
    float cosine = 0.0f;
    float sine = 0.0f;
    // X is saved first because it is overwritten before Y is computed, and the Y formula needs the
    // original X.
    float oldX = 0.0f;

    radians = (float)(__globalcontext.Visuelembase.DegreesToRadians(angle, GlobalContext));
    cosine = (float)(System.Math.Cos(radians));
    sine = (float)(System.Math.Sin(radians));
    oldX = (float)(X);
    // Standard 2D rotation: if the converted angle is π/2, the offset (1, 0) becomes about (0, 1),
    // since cosine is about 0 and sine is 1.
    X = (float)(((float)(cosine * oldX)) - ((float)(sine * Y)));
    Y = (float)(((float)(cosine * Y)) + ((float)(sine * oldX)));
    return result;
    // [BODY-END]
  }

}

/// <summary>
/// These values match the mode arguments passed to ApplyTransformToPoint and SetInnerValue above: 1
/// in TransformOffset, 2 in TransformExtent and 3 in TransformBy.
/// </summary>
public class ShortValues
{
  public const short None = 0;
  public const short Relative = 1;
  public const short Extent = 2;
  public const short Absolute = 3;
}

/// <summary>
/// Each constant sets exactly one bit, with BitN equal to 2 to the power N, so flags combine with
/// bitwise OR; for example, Bit0 | Bit4 gives 17.
/// </summary>
public class ElementFlags4
{
  public const long None = 0L;
  public const long Bit0 = 1L;
  public const long Bit1 = 2L;
  public const long Bit2 = 4L;
  public const long Bit3 = 8L;
  public const long Bit4 = 16L;
  public const long Bit5 = 32L;
  public const long Bit6 = 64L;
  public const long Bit7 = 128L;
  public const long Bit8 = 256L;
  public const long Bit9 = 512L;
  public const long Bit10 = 1024L;
  public const long Bit11 = 2048L;
  public const long Bit12 = 4096L;
  public const long Bit13 = 8192L;
  public const long Bit14 = 16384L;
  public const long Bit15 = 32768L;
  public const long Bit16 = 65536L;
}

}
