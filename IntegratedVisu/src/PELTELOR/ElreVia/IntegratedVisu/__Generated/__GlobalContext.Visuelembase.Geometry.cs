namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	using Point2D = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D;
	using PointList = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList;
	using ChildSlots = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots;
	using ShapePoint = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint;
	using VisuConstants = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuConstants;
	using VisuEvent = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent;
	using VisuPoint = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint;
	using VisuRectangle = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle;

	/// <summary>
	/// The rectangle and region functions of the element base library.
	/// A region is a ChildSlots of four corners, indexed by Constants2's
	/// CornerTopLeft..CornerBottomLeft; its edges are inclusive, as the elements build them.
	/// </summary>
	public partial class __GlobalContext
	{
		public partial class __Visuelembase
		{
			/// <summary>
			/// Sets the four corners of the region from its top-left and bottom-right points.
			/// </summary>
			public void SetRectangleCorners(VisuPoint topLeft, VisuPoint bottomRight, ChildSlots corners, IGlobalContext GlobalContext)
			{
				__GlobalContext context = (__GlobalContext) GlobalContext;
				VisuConstants constants = context.Visuelembase.Constants2;
				short left = topLeft.X, top = topLeft.Y, right = bottomRight.X, bottom = bottomRight.Y;
				corners.Items[constants.CornerTopLeft].X = left;
				corners.Items[constants.CornerTopLeft].Y = top;
				corners.Items[constants.CornerTopRight].X = right;
				corners.Items[constants.CornerTopRight].Y = top;
				corners.Items[constants.CornerBottomRight].X = right;
				corners.Items[constants.CornerBottomRight].Y = bottom;
				corners.Items[constants.CornerBottomLeft].X = left;
				corners.Items[constants.CornerBottomLeft].Y = bottom;
			}

			/// <summary>
			/// Sets the region's corners from a rectangle given by its top-left point and size (X/Y, Extra1 the
			/// width, Extra2 the height), edges inclusive: X 10 with width 20 gives a right edge at 29, as
			/// SpinControl.ToRegion builds it.
			/// </summary>
			public void ShapeToRectangle(ShapePoint shape, ChildSlots region, IGlobalContext GlobalContext)
			{
				VisuPoint topLeft = new VisuPoint(GlobalContext);
				VisuPoint bottomRight = new VisuPoint(GlobalContext);
				topLeft.X = shape.X;
				topLeft.Y = shape.Y;
				bottomRight.X = (short) (shape.X + shape.Extra1 - 1);
				bottomRight.Y = (short) (shape.Y + shape.Extra2 - 1);
				SetRectangleCorners(topLeft, bottomRight, region, GlobalContext);
			}

			/// <summary>
			/// The shape's rectangle into xy (no body stands; DateTimeElement6.Editor.cs calls it with these
			/// parameter names): the top left at X/Y, the bottom right at X + Extra1, Y + Extra2, as the elements build
			/// their update rectangles from Position. The date pickers (DateTimeElement6.Editor.cs, Rkf.Popup.cs)
			/// size their popup from the element's width so taken.
			/// </summary>
			public void ShapeToRect(ShapePoint anl, VisuRectangle xy, IGlobalContext GlobalContext)
			{
				xy.TopLeft.X = anl.X;
				xy.TopLeft.Y = anl.Y;
				xy.BottomRight.X = (short) (anl.X + anl.Extra1);
				xy.BottomRight.Y = (short) (anl.Y + anl.Extra2);
			}

			/// <summary>The smallest rectangle that holds every corner of the region.</summary>
			public VisuRectangle RegionToRect(ChildSlots region, IGlobalContext GlobalContext)
			{
				VisuRectangle result = new VisuRectangle(GlobalContext);
				result.TopLeft.X = result.BottomRight.X = region.Items[0].X;
				result.TopLeft.Y = result.BottomRight.Y = region.Items[0].Y;
				for (int index = 1; index < region.Items.Length; index++)
				{
					VisuPoint corner = region.Items[index];
					if (corner.X < result.TopLeft.X) result.TopLeft.X = corner.X;
					if (corner.Y < result.TopLeft.Y) result.TopLeft.Y = corner.Y;
					if (corner.X > result.BottomRight.X) result.BottomRight.X = corner.X;
					if (corner.Y > result.BottomRight.Y) result.BottomRight.Y = corner.Y;
				}
				return result;
			}

			/// <summary>
			/// The region of a rectangle, its four corners (the counterpart of RegionToRect: the callers
			/// hit-test a rectangle as a region through IsPointInRegion, or shrink it by DeflateRegion to draw it).
			/// </summary>
			public ChildSlots RectToRegion(VisuRectangle rect, IGlobalContext GlobalContext)
			{
				ChildSlots region = new ChildSlots(GlobalContext);
				SetRectangleCorners(rect.TopLeft, rect.BottomRight, region, GlobalContext);
				return region;
			}

			/// <summary>
			/// The region of the smallest rectangle that holds the list's points (the polygon element
			/// takes its current region from its screen polygon, and turns the one of its base polygon by its
			/// rotation, as the other elements take theirs from their shape). An empty list gives the point 0, 0.
			/// </summary>
			public ChildSlots GetPointsBoundingRegion(PointList points, IGlobalContext GlobalContext)
			{
				ChildSlots region = new ChildSlots(GlobalContext);
				VisuPoint topLeft = new VisuPoint(GlobalContext);
				VisuPoint bottomRight = new VisuPoint(GlobalContext);
				for (int index = 0; index < points.Count; index++)
				{
					VisuPoint point = points.Points[index];
					if (index == 0 || point.X < topLeft.X) topLeft.X = point.X;
					if (index == 0 || point.Y < topLeft.Y) topLeft.Y = point.Y;
					if (index == 0 || point.X > bottomRight.X) bottomRight.X = point.X;
					if (index == 0 || point.Y > bottomRight.Y) bottomRight.Y = point.Y;
				}
				SetRectangleCorners(topLeft, bottomRight, region, GlobalContext);
				return region;
			}

			/// <summary>
			/// True when the point lies inside the region, edges included. The region is the element's
			/// four corners after its transform (the callers hit-test "where it is drawn"), so a turned element is a
			/// tilted quadrangle: the point is inside when it lies on the same side of all four edges, taken in corner order.
			/// An empty region (its corners on one line, as a part that is not laid out) holds no point.
			/// </summary>
			public bool IsPointInRegion(VisuPoint point, ChildSlots region, IGlobalContext GlobalContext)
			{
				bool anyLeft = false, anyRight = false;
				for (int index = 0; index < region.Items.Length; index++)
				{
					VisuPoint from = region.Items[index], to = region.Items[(index + 1) % region.Items.Length];
					long cross = (long)(to.X - from.X) * (point.Y - from.Y) - (long)(to.Y - from.Y) * (point.X - from.X);
					anyLeft |= cross > 0;
					anyRight |= cross < 0;
				}
				return !(anyLeft && anyRight) && (anyLeft || anyRight);
			}

			/// <summary>
			/// True when the point lies inside the ellipse that the region's four corners bound, edges included:
			/// the simple element tests its shapes 0 and 1 (rectangle, rounded rectangle) with IsPointInRegion and its
			/// shape 2 with IsPointInEllipse; the meter's round face and the round knob of Cwa are tested the same way. The corners may
			/// be turned: the point is taken in the axes of the region's edges, from its centre.
			/// </summary>
			public bool IsPointInEllipse(VisuPoint point, ChildSlots region, IGlobalContext GlobalContext)
			{
				VisuConstants constants = ((__GlobalContext) GlobalContext).Visuelembase.Constants2;
				VisuPoint topLeft = region.Items[constants.CornerTopLeft];
				VisuPoint topRight = region.Items[constants.CornerTopRight];
				VisuPoint bottomRight = region.Items[constants.CornerBottomRight];
				VisuPoint bottomLeft = region.Items[constants.CornerBottomLeft];
				double halfWidthX = (topRight.X - topLeft.X) / 2.0, halfWidthY = (topRight.Y - topLeft.Y) / 2.0;
				double halfHeightX = (bottomLeft.X - topLeft.X) / 2.0, halfHeightY = (bottomLeft.Y - topLeft.Y) / 2.0;
				double determinant = halfWidthX * halfHeightY - halfWidthY * halfHeightX;
				if (determinant == 0.0)
				{
					return false;
				}
				double dx = point.X - (topLeft.X + bottomRight.X) / 2.0, dy = point.Y - (topLeft.Y + bottomRight.Y) / 2.0;
				double across = (dx * halfHeightY - dy * halfHeightX) / determinant;
				double down = (halfWidthX * dy - halfWidthY * dx) / determinant;
				return across * across + down * down <= 1.0;
			}

			/// <summary>
			/// Moves the region's edges inwards by top, left, bottom and right; negative values
			/// move them outwards. The callers pass the vertical inset first (delta.TopLeft.Y, delta.TopLeft.X,
			/// delta.BottomRight.Y, delta.BottomRight.X; a scroll extent widens the bottom, then the right).
			/// </summary>
			public void DeflateRegion(ChildSlots region, int top, int left, int bottom, int right, IGlobalContext GlobalContext)
			{
				VisuConstants constants = ((__GlobalContext) GlobalContext).Visuelembase.Constants2;
				VisuPoint topLeft = region.Items[constants.CornerTopLeft];
				VisuPoint topRight = region.Items[constants.CornerTopRight];
				VisuPoint bottomRight = region.Items[constants.CornerBottomRight];
				VisuPoint bottomLeft = region.Items[constants.CornerBottomLeft];
				topLeft.X = (short) (topLeft.X + left);
				topLeft.Y = (short) (topLeft.Y + top);
				topRight.X = (short) (topRight.X - right);
				topRight.Y = (short) (topRight.Y + top);
				bottomRight.X = (short) (bottomRight.X - right);
				bottomRight.Y = (short) (bottomRight.Y - bottom);
				bottomLeft.X = (short) (bottomLeft.X + left);
				bottomLeft.Y = (short) (bottomLeft.Y - bottom);
			}

			/// <summary>
			/// Moves the rectangle's edges inwards by top, left, bottom and right, as DeflateRegion does for a
			/// region (called with the same insets: 0, 0, -1, -1; 1, 1, 0, 0; -2 all round).
			/// </summary>
			public void DeflateRect(VisuRectangle rect, int top, int left, int bottom, int right, IGlobalContext GlobalContext)
			{
				rect.TopLeft.X = (short) (rect.TopLeft.X + left);
				rect.TopLeft.Y = (short) (rect.TopLeft.Y + top);
				rect.BottomRight.X = (short) (rect.BottomRight.X - right);
				rect.BottomRight.Y = (short) (rect.BottomRight.Y - bottom);
			}

			/// <summary>Widens the region by the line width on every side (called with the look's width).</summary>
			public void InflateRegion(ChildSlots region, int width, IGlobalContext GlobalContext)
			{
				DeflateRegion(region, -width, -width, -width, -width, GlobalContext);
			}

			/// <summary>Widens the rectangle by the line width on every side.</summary>
			public void InflateRect(VisuRectangle rect, int width, IGlobalContext GlobalContext)
			{
				DeflateRect(rect, -width, -width, -width, -width, GlobalContext);
			}

			/// <summary>
			/// The part of first that lies inside second (the callers clip a rectangle with the
			/// clip rectangle that the client data gives).
			/// </summary>
			public VisuRectangle IntersectRects(VisuRectangle first, VisuRectangle second, IGlobalContext GlobalContext)
			{
				VisuRectangle result = new VisuRectangle(GlobalContext);
				result.TopLeft.X = first.TopLeft.X > second.TopLeft.X ? first.TopLeft.X : second.TopLeft.X;
				result.TopLeft.Y = first.TopLeft.Y > second.TopLeft.Y ? first.TopLeft.Y : second.TopLeft.Y;
				result.BottomRight.X = first.BottomRight.X < second.BottomRight.X ? first.BottomRight.X : second.BottomRight.X;
				result.BottomRight.Y = first.BottomRight.Y < second.BottomRight.Y ? first.BottomRight.Y : second.BottomRight.Y;
				return result;
			}

			/// <summary>True when both rectangles have the same corners (a change is seen where it is false).</summary>
			public bool RectsEqual(VisuRectangle first, VisuRectangle second, IGlobalContext GlobalContext)
			{
				return first.TopLeft.X == second.TopLeft.X && first.TopLeft.Y == second.TopLeft.Y
					&& first.BottomRight.X == second.BottomRight.X && first.BottomRight.Y == second.BottomRight.Y;
			}

			/// <summary>
			/// True when the rectangles share a point, edges included, so that IntersectRects of them is not empty
			/// (RadioButtonGroup skips an item whose bounds miss the clip rectangle).
			/// </summary>
			public bool RectsIntersect(VisuRectangle first, VisuRectangle second, IGlobalContext GlobalContext)
			{
				return first.TopLeft.X <= second.BottomRight.X && second.TopLeft.X <= first.BottomRight.X
					&& first.TopLeft.Y <= second.BottomRight.Y && second.TopLeft.Y <= first.BottomRight.Y;
			}

			/// <summary>
			/// The smallest rectangle that holds both (the callers gather the area to redraw,
			/// a radio button group its update rectangle with the focus handle's before it invalidates it).
			/// </summary>
			public VisuRectangle UnionRect(VisuRectangle first, VisuRectangle second, IGlobalContext GlobalContext)
			{
				VisuRectangle result = new VisuRectangle(GlobalContext);
				result.TopLeft.X = first.TopLeft.X < second.TopLeft.X ? first.TopLeft.X : second.TopLeft.X;
				result.TopLeft.Y = first.TopLeft.Y < second.TopLeft.Y ? first.TopLeft.Y : second.TopLeft.Y;
				result.BottomRight.X = first.BottomRight.X > second.BottomRight.X ? first.BottomRight.X : second.BottomRight.X;
				result.BottomRight.Y = first.BottomRight.Y > second.BottomRight.Y ? first.BottomRight.Y : second.BottomRight.Y;
				return result;
			}

			/// <summary>
			/// The sum of two points (a bottom-right corner is the origin plus the size, as where
			/// other callers call AddPoints; a point is moved by an offset).
			/// </summary>
			public VisuPoint AddPoints(VisuPoint first, VisuPoint second, IGlobalContext GlobalContext)
			{
				VisuPoint result = new VisuPoint(GlobalContext);
				result.X = (short) (first.X + second.X);
				result.Y = (short) (first.Y + second.Y);
				return result;
			}

			/// <summary>
			/// True when the point lies in the rectangle, edges included (the callers test a stored or
			/// event point against a frame's rectangle, as IsPointInRegion does against a region).
			/// </summary>
			public bool IsPointInRect(VisuPoint point, VisuRectangle rect, IGlobalContext GlobalContext)
			{
				return point.X >= rect.TopLeft.X && point.X <= rect.BottomRight.X
					&& point.Y >= rect.TopLeft.Y && point.Y <= rect.BottomRight.Y;
			}

			/// <summary>
			/// Moves the region's four corners by dx and dy (the slider places its thumb, kept relative
			/// to the element, at the element's top left; a pressed button moves its text by one).
			/// </summary>
			public void Br(ChildSlots region, int dx, int dy, IGlobalContext GlobalContext)
			{
				for (int corner = 0; corner <= 3; corner++)
				{
					region.Items[corner].X = (short) (region.Items[corner].X + dx);
					region.Items[corner].Y = (short) (region.Items[corner].Y + dy);
				}
			}

			/// <summary>An angle in degrees in radians, with the library's pi (MathConstants.Pi).</summary>
			public double DegreesToRadians(double degrees, IGlobalContext GlobalContext)
			{
				return degrees * ((__GlobalContext) GlobalContext).Visuelembase.MathConstants.Pi / 180.0;
			}

			/// <summary>
			/// The point turned by angle degrees around center, with the formula of
			/// RealOffset.Rotate: X' = cos*X - sin*Y, Y' = sin*X + cos*Y on screen coordinates, so a downward V
			/// turned by 90 points left and by 270 right, as DateTimeElement4.CellNavigation.cs builds its arrows; rounded to
			/// the nearest pixel as REAL_TO_INT rounds.
			/// </summary>
			public VisuPoint Co(VisuPoint point, VisuPoint center, int angle, IGlobalContext GlobalContext)
			{
				double radians = DegreesToRadians(angle, GlobalContext);
				double cosine = System.Math.Cos(radians), sine = System.Math.Sin(radians);
				double dx = point.X - center.X, dy = point.Y - center.Y;
				VisuPoint result = new VisuPoint(GlobalContext);
				result.X = (short) System.Math.Round(center.X + cosine * dx - sine * dy, System.MidpointRounding.AwayFromZero);
				result.Y = (short) System.Math.Round(center.Y + sine * dx + cosine * dy, System.MidpointRounding.AwayFromZero);
				return result;
			}

			/// <summary>
			/// The REAL point turned by angle degrees around center, with Co's formula unrounded (the
			/// analog clock turns its Point2D ticks by it where it turns its VisuPoint ticks by Co; GeometryTransform
			/// in VisuElmtTransparency.cs turns by its REAL scaleX/scaleZ where ElementTransform turns by Co).
			/// </summary>
			public Point2D RotatePoint2D(Point2D point, VisuPoint center, float angle, IGlobalContext GlobalContext)
			{
				double radians = DegreesToRadians(angle, GlobalContext);
				double cosine = System.Math.Cos(radians), sine = System.Math.Sin(radians);
				double dx = point.X - center.X, dy = point.Y - center.Y;
				Point2D result = new Point2D(GlobalContext);
				result.X = (float) (center.X + cosine * dx - sine * dy);
				result.Y = (float) (center.Y + sine * dx + cosine * dy);
				return result;
			}

			/// <summary>
			/// True when a REAL is zero within 0.0001 either way (GeometryTransform in
			/// VisuElmtTransparency.cs skips its scaling when scaleY less 1 is, and its turn when scaleZ is, where
			/// ElementTransform compares its INT Scale with 1000 and its Rotation with 0; the bound is
			/// Vector2D.IsNearZero's).
			/// </summary>
			public bool jer(float value, IGlobalContext GlobalContext)
			{
				return System.Math.Abs(value) < 0.0001f;
			}

			/// <summary>
			/// The point scaled around origin by a REAL factor, unrounded (GeometryTransform scales each
			/// point by its REAL scaleY, 1 the unscaled size, where ElementTransform scales by ScaleAroundOrigin).
			/// </summary>
			public Point2D ScalePoint2DAroundOrigin(VisuPoint point, VisuPoint origin, float scale, IGlobalContext GlobalContext)
			{
				Point2D result = new Point2D(GlobalContext);
				result.X = origin.X + (point.X - origin.X) * scale;
				result.Y = origin.Y + (point.Y - origin.Y) * scale;
				return result;
			}

			/// <summary>
			/// The REAL center of a rectangle (GeometryTransform takes it of GetPointsBoundingRect's rectangle where
			/// ElementTransform takes GetRectangleCenter).
			/// </summary>
			public Point2D jes(VisuRectangle rectangle, IGlobalContext GlobalContext)
			{
				Point2D result = new Point2D(GlobalContext);
				result.X = (rectangle.TopLeft.X + rectangle.BottomRight.X) / 2f;
				result.Y = (rectangle.TopLeft.Y + rectangle.BottomRight.Y) / 2f;
				return result;
			}

			/// <summary>
			/// The difference of two REAL points, first less second (GeometryTransform's counterpart
			/// of SubtractPoints on the same line of the turn).
			/// </summary>
			public Point2D jet(Point2D first, Point2D second, IGlobalContext GlobalContext)
			{
				Point2D result = new Point2D(GlobalContext);
				result.X = first.X - second.X;
				result.Y = first.Y - second.Y;
				return result;
			}

			/// <summary>
			/// The sum of two REAL points (GeometryTransform's counterpart of AddPoints, moving each
			/// vertex by the turn's shift and by its offset).
			/// </summary>
			public Point2D AddPoints2D(Point2D first, Point2D second, IGlobalContext GlobalContext)
			{
				Point2D result = new Point2D(GlobalContext);
				result.X = first.X + second.X;
				result.Y = first.Y + second.Y;
				return result;
			}

			/// <summary>
			/// The point scaled around origin by scale in thousandths (ElementTransform scales each point
			/// by its state's Scale unless that equals VariableNames.ScaleFactor, 1000, the unscaled size), rounded
			/// as Co rounds.
			/// </summary>
			public VisuPoint ScaleAroundOrigin(VisuPoint point, VisuPoint origin, int scale, IGlobalContext GlobalContext)
			{
				double factor = scale / (double) ((__GlobalContext) GlobalContext).Visuelembase.VariableNames.ScaleFactor;
				VisuPoint result = new VisuPoint(GlobalContext);
				result.X = (short) System.Math.Round(origin.X + (point.X - origin.X) * factor, System.MidpointRounding.AwayFromZero);
				result.Y = (short) System.Math.Round(origin.Y + (point.Y - origin.Y) * factor, System.MidpointRounding.AwayFromZero);
				return result;
			}

			/// <summary>
			/// The difference of two points, first less second (ElementTransform moves a shape by the
			/// difference between its turned and its own center, the counterpart of AddPoints).
			/// </summary>
			public VisuPoint SubtractPoints(VisuPoint first, VisuPoint second, IGlobalContext GlobalContext)
			{
				VisuPoint result = new VisuPoint(GlobalContext);
				result.X = (short) (first.X - second.X);
				result.Y = (short) (first.Y - second.Y);
				return result;
			}

			/// <summary>
			/// The smallest rectangle that holds the first count points (ElementTransform takes the
			/// center of its points' rectangle through GetRectangleCenter).
			/// </summary>
			public VisuRectangle GetPointsBoundingRect(VisuPoint[] points, short count, IGlobalContext GlobalContext)
			{
				VisuRectangle result = new VisuRectangle(GlobalContext);
				for (int index = 0; index < count; index++)
				{
					VisuPoint point = points[index];
					if (index == 0 || point.X < result.TopLeft.X) result.TopLeft.X = point.X;
					if (index == 0 || point.Y < result.TopLeft.Y) result.TopLeft.Y = point.Y;
					if (index == 0 || point.X > result.BottomRight.X) result.BottomRight.X = point.X;
					if (index == 0 || point.Y > result.BottomRight.Y) result.BottomRight.Y = point.Y;
				}
				return result;
			}

			/// <summary>
			/// The center of a rectangle (the visualisation
			/// sends an event to the center of the stored rectangle, ElementTransform turns a shape about its center).
			/// </summary>
			public cmpvisuhandler.VisuPoint GetRectangleCenter(cmpvisuhandler.VisuRectangle rectangle, IGlobalContext GlobalContext)
			{
				// Inputs are deep-copied, so the caller's structures are never modified.
				rectangle = (cmpvisuhandler.VisuRectangle)rectangle.__getDeepCopy(GlobalContext);
				cmpvisuhandler.VisuPoint center = new cmpvisuhandler.VisuPoint(GlobalContext);
				// The sum is computed in int, so two large shorts do not overflow before the
				// halving. Integer division truncates, so 10 and 15 give 12.
				center.X = (short)((rectangle.TopLeft.X + rectangle.BottomRight.X) / 2);
				center.Y = (short)((rectangle.TopLeft.Y + rectangle.BottomRight.Y) / 2);
				return center;
			}

			/// <summary>
			/// Turns the region's four corners by angle degrees around origin (an image or element
			/// turned by its Extra3 angle), each as Co turns a point.
			/// </summary>
			public void RotateRegion(ChildSlots region, int angle, VisuPoint origin, IGlobalContext GlobalContext)
			{
				for (int corner = 0; corner <= 3; corner++)
				{
					region.Items[corner] = Co(region.Items[corner], origin, angle, GlobalContext);
				}
			}

			/// <summary>
			/// The point that a mouse event carries in its first parameter, X in the upper and
			/// Y in the lower 16 bits, as PackSizeToDword packs a point.
			/// </summary>
			public VisuPoint GetEventPoint(VisuEvent visuEvent, IGlobalContext GlobalContext)
			{
				return ext(visuEvent.Flags, GlobalContext);
			}

			/// <summary>
			/// A point packed in a DWORD, X in the upper and Y in the lower 16 bits (its callers
			/// pass an event's Flags, as GetEventPoint does, and the words read from an event's payload).
			/// </summary>
			public VisuPoint ext(long packed, IGlobalContext GlobalContext)
			{
				VisuPoint result = new VisuPoint(GlobalContext);
				result.X = unchecked((short) ((packed >> 16) & 65535L));
				result.Y = unchecked((short) (packed & 65535L));
				return result;
			}

			/// <summary>
			/// Puts the point into a mouse event's first parameter, X in the upper and
			/// Y in the lower 16 bits, as GetEventPoint reads it back: VisualElement3.RequestMode sets the centre of the
			/// focused element into the event before it dispatches it as a press.
			/// </summary>
			public void SetEventPoint(VisuPoint point, VisuEvent visuEvent, IGlobalContext GlobalContext)
			{
				visuEvent.Flags = ((((long) point.X) & 65535L) << 16) | (((long) point.Y) & 65535L);
			}

			/// <summary>
			/// Whether a region holds no area: its corners lie on one horizontal or one vertical line.
			/// SliderElement skips its paint for such bounds and takes a
			/// ratio of 0 for such a thumb before it divides by the thumb's height or width; visuelems/VisualElement
			/// draws such an outline as the line from corner 0 to corner 2 where IsRegionEmptyOrInverted holds too.
			/// </summary>
			public bool IsRegionDegenerate(ChildSlots region, IGlobalContext GlobalContext)
			{
				VisuRectangle rect = RegionToRect(region, GlobalContext);
				return rect.BottomRight.X == rect.TopLeft.X || rect.BottomRight.Y == rect.TopLeft.Y;
			}

			/// <summary>
			/// Whether a region's bottom right corner lies at or before its top left one on either axis, so that
			/// the region holds nothing, an inverted one included.
			/// SliderElement skips a tick label whose rectangle so fails (the label space less its margins);
			/// visuelems/VisualElement tests an outline with IsRegionDegenerate and IsRegionEmptyOrInverted before it draws it as a line.
			/// </summary>
			public bool IsRegionEmptyOrInverted(ChildSlots region, IGlobalContext GlobalContext)
			{
				VisuPoint topLeft = region.Items[Constants2.CornerTopLeft];
				VisuPoint bottomRight = region.Items[Constants2.CornerBottomRight];
				return bottomRight.X <= topLeft.X || bottomRight.Y <= topLeft.Y;
			}

			/// <summary>
			/// Copies the points of source into target by value, with its count (WaitingCube copies each face
			/// into a face list, and that into its scratch list, before it draws it): target keeps points of its
			/// own, so what is done to them leaves the source's points as they are. Its array is reused while
			/// it holds the count.
			/// </summary>
			public void CopyPointList(PointList source, PointList target, IGlobalContext GlobalContext)
			{
				if (target.Points == null || target.Points.Length < source.Count)
				{
					target.Points = new VisuPoint[source.Count];
				}
				for (int index = 0; index < source.Count; index++)
				{
					if (target.Points[index] == null)
					{
						target.Points[index] = new VisuPoint(GlobalContext);
					}
					target.Points[index].X = source.Points[index].X;
					target.Points[index].Y = source.Points[index].Y;
				}
				target.Count = source.Count;
			}
		}
	}
}
