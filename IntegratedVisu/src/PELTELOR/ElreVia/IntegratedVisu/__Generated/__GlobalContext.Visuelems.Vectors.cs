namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	using Point2D = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D;
	using Vector2D = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Vector2D;

	/// <summary>
	/// The vector functions of the elements library; their one caller is the
	/// thick line's corner and cap geometry (ThickLineElement).
	/// </summary>
	public partial class __GlobalContext
	{
		public partial class __Visuelems
		{
			/// <summary>
			/// The angle between two vectors in radians, 0 to pi: the thick line compares it with pi
			/// for a straight run and takes its half's sine and cosine for the join.
			/// </summary>
			public float VectorAngle(Vector2D first, Vector2D second, IGlobalContext GlobalContext)
			{
				double cosine = first.GetNormX(GlobalContext) * second.GetNormX(GlobalContext) + first.GetNormY(GlobalContext) * second.GetNormY(GlobalContext);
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
			/// The unit normal of a vector, its direction turned by a quarter: the callers scale it by
			/// half the thickness to reach the line's sides.
			/// </summary>
			public Vector2D VectorNormal(Vector2D vector, IGlobalContext GlobalContext)
			{
				Vector2D result = new Vector2D(GlobalContext);
				result.SetXY(-vector.GetNormY(GlobalContext), vector.GetNormX(GlobalContext), GlobalContext);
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
		}
	}
}
