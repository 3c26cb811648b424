namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	using Point2D = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D;
	using Vector2D = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Vector2D;
	using PolygonShape = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolygonShape;
	using VisuPoint = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint;
	using VisuRectangle = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle;

	/// <summary>
	/// The element base library's own vector functions over its Vector2D (the same
	/// identifiers that the elements library's copies bear in __GlobalContext.Visuelems.Vectors.cs, over that
	/// library's Vector2D); their callers are the polyline's corner geometry (PolylineBase in
	/// VisualElements.TransformsAndPolylines.cs), which runs the thick line's lines; the polygon loader of the shape copiers; and a
	/// rectangle's size.
	/// </summary>
	public partial class __GlobalContext
	{
		public partial class __Visuelembase
		{
			/// <summary>
			/// The angle between two vectors in radians, 0 to pi: the polyline takes its half's sine
			/// and cosine for the corner's offsets.
			/// </summary>
			public float VectorAngle(Vector2D first, Vector2D second, IGlobalContext GlobalContext)
			{
				double cosine = first.GetUnitX(GlobalContext) * second.GetUnitX(GlobalContext) + first.GetUnitY(GlobalContext) * second.GetUnitY(GlobalContext);
				if (cosine > 1.0)
				{
					cosine = 1.0;
				}
				else if (cosine < -1.0)
				{
					cosine = -1.0;
				}
				return (float) System.Math.Acos(cosine);
			}

			/// <summary>
			/// The unit normal of a vector, its direction turned by a quarter: the polyline scales it
			/// by half the width to reach the line's sides.
			/// </summary>
			public Vector2D VectorNormal(Vector2D vector, IGlobalContext GlobalContext)
			{
				Vector2D result = new Vector2D(GlobalContext);
				result.Set(-vector.GetUnitY(GlobalContext), vector.GetUnitX(GlobalContext), GlobalContext);
				return result;
			}

			/// <summary>
			/// The point moved by the vector, as a new point.
			/// </summary>
			public Point2D MovePoint(Point2D point, Vector2D offset, IGlobalContext GlobalContext)
			{
				Point2D result = new Point2D(GlobalContext);
				result.X = point.X + offset.GetX(GlobalContext);
				result.Y = point.Y + offset.GetY(GlobalContext);
				return result;
			}

			/// <summary>
			/// The width and height of a rectangle whose corners are both inside it (GetRectSize, no body stands): the
			/// dialog manager centres a dialog in an available rectangle with it, the top left at half the spare room and
			/// the bottom right at the top left plus the size less one, and the visual container fits its view into
			/// its bounds by it.
			/// </summary>
			public VisuPoint GetRectSize(VisuRectangle rectangle, IGlobalContext GlobalContext)
			{
				VisuPoint result = new VisuPoint(GlobalContext);
				result.X = (short) (rectangle.BottomRight.X - rectangle.TopLeft.X + 1);
				result.Y = (short) (rectangle.BottomRight.Y - rectangle.TopLeft.Y + 1);
				return result;
			}

			/// <summary>
			/// Loads a polygon's vertices from the first count points as float points: the point
			/// list copier's Transfer hands it its points and then sets the polygon's kind to the count itself;
			/// the transparency transform loads its polygon with it before it moves the vertices. The vertex array
			/// starts null: it is made when it is missing or shorter than count, and reused otherwise.
			/// </summary>
			public void PointsToPolygon(short count, VisuPoint[] points, PolygonShape target, IGlobalContext GlobalContext)
			{
				if (target.vertices == null || target.vertices.Length < count)
				{
					target.vertices = new Point2D[count];
				}
				for (int index = 0; index < count; index++)
				{
					Point2D vertex = new Point2D(GlobalContext);
					vertex.X = points[index].X;
					vertex.Y = points[index].Y;
					target.vertices[index] = vertex;
				}
			}

			/// <summary>
			/// Whether a rectangle holds no area (IsEmptyRect): both corners at the origin,
			/// as a new rectangle and the null rectangle that the callers reset to, or the bottom right before the top
			/// left. The element handler invalidates and resets a stored rectangle only when it is not empty, the page
			/// change of VisualElement3 moves a stored rectangle into an empty one, and the dialog manager takes the
			/// dialog's own size and rectangle for an empty background rectangle.
			/// </summary>
			public bool IsEmptyRect(VisuRectangle rectangle, IGlobalContext GlobalContext)
			{
				if (rectangle.TopLeft.X == 0 && rectangle.TopLeft.Y == 0 && rectangle.BottomRight.X == 0 && rectangle.BottomRight.Y == 0)
				{
					return true;
				}
				return rectangle.BottomRight.X < rectangle.TopLeft.X || rectangle.BottomRight.Y < rectangle.TopLeft.Y;
			}

			/// <summary>
			/// Whether the outer rectangle holds the inner one, edges included (ContainsRect, no body stands): the dialog
			/// manager tests a dialog's surrounding rectangle, its bottom right less one, against the new rectangle.
			/// </summary>
			public bool ContainsRect(VisuRectangle outer, VisuRectangle inner, IGlobalContext GlobalContext)
			{
				return inner.TopLeft.X >= outer.TopLeft.X && inner.TopLeft.Y >= outer.TopLeft.Y
					&& inner.BottomRight.X <= outer.BottomRight.X && inner.BottomRight.Y <= outer.BottomRight.Y;
			}

			/// <summary>
			/// The library's assertion (Assert, no body stands): the dialog manager asserts that it holds dialogs before it
			/// reads the topmost one and that the client's paint level does not exceed the lowest one before it paints.
			/// </summary>
			public void Assert(bool condition, IGlobalContext GlobalContext)
			{
				System.Diagnostics.Debug.Assert(condition);
			}
		}
	}
}
