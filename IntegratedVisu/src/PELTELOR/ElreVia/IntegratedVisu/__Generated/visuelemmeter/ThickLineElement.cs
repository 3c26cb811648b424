/*
 * Computes an integer bounding rectangle for a polyline drawn with a given thickness, including
 * the room its corners and ends take. GetBoundingRect stores the kind, thickness, resolution and
 * closed flag in fields, seeds MinX, MinY, MaxX and MaxY from point 0, and calls
 * IncludeSegmentBounds for each index. That method picks one case per point and widens the shared
 * box either directly or through IncludeEndpointBounds or IncludeArcBounds. Those two use
 * FindPreviousDistinctPoint and FindNextDistinctPoint to skip repeated points. Because the Include
 * methods read the fields that GetBoundingRect sets, calling them on their own works on whatever
 * settings and box the last call left.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

	public class ThickLineElement {
		/// <summary>
		/// Running box, seeded from point 0 by GetBoundingRect and only widened after that, except
		/// that a one-point line sets it to that point outright.
		/// </summary>
		public float MinX;
		public float MinY;
		public float MaxX;
		public float MaxY;
		/// <summary>
		/// Copied from the GetBoundingRect argument. Kind 1 makes the first and last points get
		/// end-cap bounds even on lines longer than two points.
		/// </summary>
		public short Kind;
		/// <summary>
		/// Half of this value is the offset used at end caps and at arc corners. Thickness / 2.0f
		/// is float division, so a thickness of 5 gives 2.5.
		/// </summary>
		public short Thickness;
		/// <summary>
		/// A corner gets arc bounds while Resolution * sin(angle/2) stays below 1, and a miter
		/// corner otherwise.
		/// </summary>
		public float Resolution;
		/// <summary>
		/// When set, every point not handled as an end cap is included as the bare point, with no
		/// corner offsets.
		/// </summary>
		public bool Closed;

		/// <summary>
		/// Runs Reset, which runs __init, so a new instance starts with a zero box and zero
		/// settings.
		/// </summary>
		public ThickLineElement(IGlobalContext GlobalContext) {
			__GlobalContext ____1_context = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext ____1_context = (__GlobalContext)GlobalContext;
			MinX = 0.0f;
			MinY = 0.0f;
			MaxX = 0.0f;
			MaxY = 0.0f;
			Kind = 0;
			Thickness = 0;
			Resolution = 0.0f;
			Closed = false;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext ____1_context = (__GlobalContext)GlobalContext;
			// The copy is first reset by its constructor, and then __MOVE overwrites every field.
			ThickLineElement ____3_template_copy = new ThickLineElement(GlobalContext);
			____3_template_copy.__MOVE(this, GlobalContext);
			return ____3_template_copy;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			ThickLineElement ____2_template_src = (ThickLineElement)obj;
			MinX = ____2_template_src.MinX;
			MinY = ____2_template_src.MinY;
			MaxX = ____2_template_src.MaxX;
			MaxY = ____2_template_src.MaxY;
			Kind = ____2_template_src.Kind;
			Thickness = ____2_template_src.Thickness;
			Resolution = ____2_template_src.Resolution;
			Closed = ____2_template_src.Closed;
		}

		public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool result = default(bool);
			return result;
		}

		/// <summary>
		/// Walks forward from index + 1, wrapping to 0 past the last point, until it meets a point
		/// whose coordinates differ from the one at index or comes back to index. For points (0,0),
		/// (5,5), (5,5), (9,1) and index 1, index 2 repeats (5,5), so the walk moves on and returns
		/// (9,1). If every point equals the start, the walk stops at index and returns the start
		/// point.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D FindNextDistinctPoint(short index, IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D(GlobalContext);
			short nextIndex = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D current = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D next = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D(GlobalContext);
			current = GetPoint(index, GlobalContext);
			nextIndex = (short)((index + 1) % GetPointCount(GlobalContext));
			next = GetPoint(nextIndex, GlobalContext);
			// The single & evaluates all three tests on every pass. The index test is the one that
			// ends the walk on a line whose points are all the same.
			for (; next.X == current.X & next.Y == current.Y & !(nextIndex == index); nextIndex = (short)((nextIndex + 1) % GetPointCount(GlobalContext)), next = GetPoint(nextIndex, GlobalContext)) {
			}
			result = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D)next.__getDeepCopy(GlobalContext);
			return result;
		}

		/// <summary>
		/// Widens the box by two corners around the point at index. The corners are built from half
		/// the thickness and the angle between the vectors that run from the previous and next
		/// distinct points to it.
		/// </summary>
		public virtual void IncludeArcBounds(short index, IGlobalContext GlobalContext) {
			__GlobalContext ____2_context = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D point = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D previous = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D next = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D(GlobalContext);
			Vector2D toPrevious = new Vector2D(GlobalContext);
			Vector2D toNext = new Vector2D(GlobalContext);
			float angle = 0.0f;
			Vector2D bisector = new Vector2D(GlobalContext);
			Vector2D opposite = new Vector2D(GlobalContext);
			Vector2D normal = new Vector2D(GlobalContext);
			float bisectorLength = 0.0f;
			float normalLength = 0.0f;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D firstCorner = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D secondCorner = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D(GlobalContext);
			point = GetPoint(index, GlobalContext);
			previous = FindPreviousDistinctPoint(index, GlobalContext);
			next = FindNextDistinctPoint(index, GlobalContext);
			// Both vectors run from a neighbour to the point, so on a straight run they point
			// opposite ways.
			toPrevious.SetXY((float)(point.X - previous.X), (float)(point.Y - previous.Y), GlobalContext);
			toNext.SetXY((float)(point.X - next.X), (float)(point.Y - next.Y), GlobalContext);
			Vector2D angleFirst = toPrevious;
			Vector2D angleSecond = toNext;
			float angleResult = ____2_context.Visuelems.VectorAngle(angleFirst, angleSecond, GlobalContext);
			angle = (float)angleResult;
			// With a thickness of 10 and an angle of pi/2 radians, bisectorLength is 5 *
			// sin(pi/4), about 3.54. normalLength below comes out the same.
			bisectorLength = (float)(Thickness / 2.0f * (float)System.Math.Sin(angle / 2.0f));
			// Sum of the GetNormX and GetNormY components of the two vectors. Scale then gets the
			// factor bisectorLength / current length, and the call is skipped when the two lengths
			// already match.
			bisector.SetXY((float)(toPrevious.GetNormX(GlobalContext) + toNext.GetNormX(GlobalContext)), (float)(toPrevious.GetNormY(GlobalContext) + toNext.GetNormY(GlobalContext)), GlobalContext);
			if (!(bisectorLength == bisector.GetLength(GlobalContext))) {
				bisector.Scale((float)(bisectorLength / bisector.GetLength(GlobalContext)), GlobalContext);
			}
			// opposite is taken from bisector before the normal is added to bisector. It then has
			// the normal subtracted, which gives the second corner's offset.
			opposite = (Vector2D)bisector.__getDeepCopy(GlobalContext);
			normalLength = (float)(Thickness / 2.0f * (float)System.Math.Cos(angle / 2.0f));
			Vector2D normalSource = bisector;
			Vector2D normalResult = ____2_context.Visuelems.VectorNormal(normalSource, GlobalContext);
			normal = normalResult;
			normal.Scale((float)normalLength, GlobalContext);
			Vector2D addend = normal;
			bisector.Add(addend, GlobalContext);
			Vector2D subtrahend = normal;
			opposite.Subtract(subtrahend, GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D firstBase = point;
			Vector2D firstOffset = bisector;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D firstResult = ____2_context.Visuelems.MovePoint(firstBase, firstOffset, GlobalContext);
			firstCorner = firstResult;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D secondBase = point;
			Vector2D secondOffset = opposite;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D secondResult = ____2_context.Visuelems.MovePoint(secondBase, secondOffset, GlobalContext);
			secondCorner = secondResult;
			MinX = (float)(float)System.Math.Min(MinX, (float)System.Math.Min(firstCorner.X, secondCorner.X));
			MinY = (float)(float)System.Math.Min(MinY, (float)System.Math.Min(firstCorner.Y, secondCorner.Y));
			MaxX = (float)(float)System.Math.Max(MaxX, (float)System.Math.Max(firstCorner.X, secondCorner.X));
			MaxY = (float)(float)System.Math.Max(MaxY, (float)System.Math.Max(firstCorner.Y, secondCorner.Y));
		}

		/// <summary>
		/// Same walk as FindNextDistinctPoint, but backwards. Adding the point count before
		/// subtracting 1 keeps the remainder non-negative: with 4 points, index 0 gives (0 + 4 - 1)
		/// % 4 = 3, whereas (0 - 1) % 4 would be -1 in C#.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D FindPreviousDistinctPoint(short index, IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D(GlobalContext);
			short previousIndex = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D current = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D previous = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D(GlobalContext);
			current = GetPoint(index, GlobalContext);
			previousIndex = (short)((index + GetPointCount(GlobalContext) - 1) % GetPointCount(GlobalContext));
			previous = GetPoint(previousIndex, GlobalContext);
			for (; previous.X == current.X & previous.Y == current.Y & !(previousIndex == index); previousIndex = (short)((previousIndex + GetPointCount(GlobalContext) - 1) % GetPointCount(GlobalContext)), previous = GetPoint(previousIndex, GlobalContext)) {
			}
			result = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D)previous.__getDeepCopy(GlobalContext);
			return result;
		}

		public virtual short GetPointCount(IGlobalContext GlobalContext) {
			short result = default(short);
			short count = 0;
			result = count;
			return result;
		}

		/// <summary>
		/// Widens the box for the point at index by choosing one case: a one-point line, an end
		/// cap, a bare point, a nearly straight point, an arc corner or a miter corner.
		/// </summary>
		public virtual void IncludeSegmentBounds(short index, IGlobalContext GlobalContext) {
			__GlobalContext ____3_context = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D point = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D previous = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D next = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D(GlobalContext);
			Vector2D toPrevious = new Vector2D(GlobalContext);
			Vector2D toNext = new Vector2D(GlobalContext);
			float angle = 0.0f;
			Vector2D bisector = new Vector2D(GlobalContext);
			float miterLength = 0.0f;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D corner = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D(GlobalContext);
			float pi = 3.141592f;
			point = GetPoint(index, GlobalContext);
			// With a single point, the box is set to that point instead of being widened.
			if (GetPointCount(GlobalContext) == 1) {
				MinX = (float)point.X;
				MinY = (float)point.Y;
				MaxX = (float)point.X;
				MaxY = (float)point.Y;
			} else {
				// End caps apply to the first and last points only when Kind is 1 or the line has
				// exactly two points. Otherwise those points fall through to the cases below.
				if ((Kind == 1 | GetPointCount(GlobalContext) == 2) & (index == 0 | index == GetPointCount(GlobalContext) - 1)) {
					IncludeEndpointBounds(index, GlobalContext);
				} else {
					// A thickness of 0 or 1, or a closed line, adds the point itself with no
					// offsets.
					if (Thickness == 0 | Thickness == 1 | Closed) {
						MinX = (float)(float)System.Math.Min(MinX, (float)point.X);
						MinY = (float)(float)System.Math.Min(MinY, (float)point.Y);
						MaxX = (float)(float)System.Math.Max(MaxX, (float)point.X);
						MaxY = (float)(float)System.Math.Max(MaxY, (float)point.Y);
					} else {
						previous = FindPreviousDistinctPoint(index, GlobalContext);
						next = FindNextDistinctPoint(index, GlobalContext);
						toPrevious.SetXY((float)(point.X - previous.X), (float)(point.Y - previous.Y), GlobalContext);
						toNext.SetXY((float)(point.X - next.X), (float)(point.Y - next.Y), GlobalContext);
						Vector2D angleFirst = toPrevious;
						Vector2D angleSecond = toNext;
						float angleResult = ____3_context.Visuelems.VectorAngle(angleFirst, angleSecond, GlobalContext);
						angle = (float)angleResult;
						// When pi - angle is under 0.001, the two vectors point almost opposite
						// ways, and the method returns without changing the box.
						if (pi - angle < 0.001f) {
							return;
						}
						// Example with angle pi/3, so sin(angle/2) is 0.5: Resolution 1.5 gives
						// 0.75, which is below 1, so arc bounds are used. Resolution 4 gives 2, so
						// a miter corner is used.
						if (1.0f > Resolution * (float)System.Math.Sin(angle / 2.0f)) {
							IncludeArcBounds(index, GlobalContext);
						} else {
							// A thickness of 10 at angle pi/3 gives 10 / (2 * 0.5) = 10, and the
							// length grows as the angle shrinks.
							miterLength = (float)(Thickness / (2.0f * (float)System.Math.Sin(angle / 2.0f)));
							bisector.SetXY((float)(toPrevious.GetNormX(GlobalContext) + toNext.GetNormX(GlobalContext)), (float)(toPrevious.GetNormY(GlobalContext) + toNext.GetNormY(GlobalContext)), GlobalContext);
							// With a near-zero bisector, the scale factor below would divide by
							// almost nothing, so the point is skipped instead.
							if (bisector.GetLength(GlobalContext) < 0.001f) {
								return;
							}
							if (!(miterLength == bisector.GetLength(GlobalContext))) {
								bisector.Scale((float)(miterLength / bisector.GetLength(GlobalContext)), GlobalContext);
							}
							// A miter adds only the one corner at point plus bisector.
							PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D cornerBase = point;
							Vector2D cornerOffset = bisector;
							PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D cornerResult = ____3_context.Visuelems.MovePoint(cornerBase, cornerOffset, GlobalContext);
							corner = cornerResult;
							MinX = (float)(float)System.Math.Min(MinX, corner.X);
							MinY = (float)(float)System.Math.Min(MinY, corner.Y);
							MaxX = (float)(float)System.Math.Max(MaxX, corner.X);
							MaxY = (float)(float)System.Math.Max(MaxY, corner.Y);
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns the box as integers: TopLeft comes from REAL_TO_INT of MinX and MinY, and
		/// BottomRight from REAL_TO_INT of MaxX + 1 and MaxY + 1. So a box with MaxX 7.6 passes 8.6
		/// for the right edge.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle GetBoundingRect(short kind, short thickness, float resolution, bool closed, IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D first = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D(GlobalContext);
			short pointIndex = 0;
			first = GetPoint(0, GlobalContext);
			MinX = (float)first.X;
			MaxX = (float)first.X;
			MinY = (float)first.Y;
			MaxY = (float)first.Y;
			// The Include methods read these fields, so they have to be stored before the loop
			// starts.
			Kind = kind;
			Thickness = thickness;
			Resolution = (float)resolution;
			Closed = closed;
			pointIndex = 0;
			for (; !(pointIndex > GetPointCount(GlobalContext) - 1); pointIndex++) {
				IncludeSegmentBounds(pointIndex, GlobalContext);
			}
			result.TopLeft.X = __ConversionFunctions.REAL_TO_INT((float)MinX);
			result.TopLeft.Y = __ConversionFunctions.REAL_TO_INT((float)MinY);
			result.BottomRight.X = __ConversionFunctions.REAL_TO_INT((float)(MaxX + 1.0));
			result.BottomRight.Y = __ConversionFunctions.REAL_TO_INT((float)(MaxY + 1.0));
			return result;
		}

		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D GetPoint(short index, IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D(GlobalContext);
			return result;
		}

		/// <summary>
		/// Widens the box by the two points that lie half the thickness away from an end point, one
		/// on each side, along the normal of the direction from its neighbour.
		/// </summary>
		public virtual void IncludeEndpointBounds(short index, IGlobalContext GlobalContext) {
			__GlobalContext ____2_context = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D point = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D neighbour = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D(GlobalContext);
			Vector2D firstOffset = new Vector2D(GlobalContext);
			Vector2D secondOffset = new Vector2D(GlobalContext);
			Vector2D direction = new Vector2D(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D firstCorner = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D secondCorner = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D(GlobalContext);
			point = GetPoint(index, GlobalContext);
			// Index 0 takes point 1 as its neighbour, and the last index takes the point before
			// it. Any other index leaves neighbour as a fresh Point2D, but IncludeSegmentBounds
			// calls this only for the first and last index.
			if (index == 0) {
				neighbour = GetPoint((short)(index + 1), GlobalContext);
			} else {
				if (index == GetPointCount(GlobalContext) - 1) {
					neighbour = GetPoint((short)(index - 1), GlobalContext);
				}
			}
			direction.SetXY((float)(point.X - neighbour.X), (float)(point.Y - neighbour.Y), GlobalContext);
			Vector2D normalSource = direction;
			Vector2D normalResult = ____2_context.Visuelems.VectorNormal(normalSource, GlobalContext);
			firstOffset = normalResult;
			// secondOffset is taken from firstOffset before any scaling. The two are then scaled
			// by opposite halves of the thickness: with a thickness of 6, by 3 and -3.
			secondOffset = (Vector2D)firstOffset.__getDeepCopy(GlobalContext);
			firstOffset.Scale((float)(Thickness / 2.0f), GlobalContext);
			secondOffset.Scale((float)(-Thickness / 2.0f), GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D firstBase = point;
			Vector2D firstShift = firstOffset;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D firstResult = ____2_context.Visuelems.MovePoint(firstBase, firstShift, GlobalContext);
			firstCorner = firstResult;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D secondBase = point;
			Vector2D secondShift = secondOffset;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D secondResult = ____2_context.Visuelems.MovePoint(secondBase, secondShift, GlobalContext);
			secondCorner = secondResult;
			MinX = (float)(float)System.Math.Min(MinX, (float)System.Math.Min(firstCorner.X, secondCorner.X));
			MinY = (float)(float)System.Math.Min(MinY, (float)System.Math.Min(firstCorner.Y, secondCorner.Y));
			MaxX = (float)(float)System.Math.Max(MaxX, (float)System.Math.Max(firstCorner.X, secondCorner.X));
			MaxY = (float)(float)System.Math.Max(MaxY, (float)System.Math.Max(firstCorner.Y, secondCorner.Y));
		}

		public virtual void Prepare(IGlobalContext GlobalContext) {
		}
	}
}
