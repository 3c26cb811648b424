/*
 * Builds a transformed polygon for a visual element from an input point list and a set of
 * transform parameters. GeometryTransform.ApplyTransform loads Transform from the points and then
 * modifies its vertices in place according to Parameters, and GetTransformCopy and
 * GetSubTransforms hand out copies of that result. ReferenceTransform adds a Baseline snapshot of
 * Parameters: each ApplyTransform compares the two, calls InvalidateVisu on a difference, runs the
 * base transform and then copies Parameters into Baseline, so a following call with unchanged
 * parameters causes no invalidation.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	using __Predefined = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

	public class GeometryTransform
	{
		public PolygonShape Transform = default(PolygonShape);
		public SizedElementState Parameters = default(SizedElementState); /*VT_STRUCT*/

		/// <summary>
		/// Reset calls the virtual __init, so for a ReferenceTransform the derived __init,
		/// including Baseline creation, already runs here and then runs again from the derived
		/// constructor.
		/// </summary>
		public GeometryTransform(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext) GlobalContext;
			Reset(false, false, GlobalContext);
		}

		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext) GlobalContext;
			Transform = new PolygonShape(GlobalContext);
			Parameters = new SizedElementState(GlobalContext);
		}

		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			GeometryTransform __deepCopy = new GeometryTransform(GlobalContext);
			__deepCopy.__MOVE(this, GlobalContext);
			return __deepCopy;
		}

		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			GeometryTransform __source = (GeometryTransform) obj;
			Transform = (PolygonShape) __source.Transform.__getDeepCopy(GlobalContext);
			Parameters = (SizedElementState) __source.Parameters.__getDeepCopy(GlobalContext);
		}

		/// <summary>
		/// Only Parameters contributes to the checksum; the vertices in Transform do not, so two
		/// objects with equal Parameters and different polygons give the same value.
		/// </summary>
		public virtual long __checksum()
		{
			long __cs = 0;
			__cs += (__Predefined.__Rotate.ror(Parameters.__checksum(),2,32));__cs = __Predefined.__Rotate.ror(__cs,3,32);
			return __cs;
		}

		public virtual bool Reset(bool inCopyCode, bool retain, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		}

		public virtual void Convert(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}

		/// <summary>
		/// Returns Transform.__getDeepCopy rather than Transform itself; the PolygonShape
		/// constructed first is discarded.
		/// </summary>
		public virtual PolygonShape GetTransformCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PolygonShape copy = new PolygonShape(GlobalContext);
			copy = (PolygonShape) Transform.__getDeepCopy(GlobalContext);
			return copy;
		}

		public virtual long GetChecksum(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			return this.__checksum();
		}

		/// <summary>
		/// When Transform.kind is below 4 the quad is returned as constructed; from 4 up, vertices
		/// 0 to 3 are copied with __getDeepCopy, so Transform must then hold at least four
		/// vertices.
		/// </summary>
		public virtual PointQuad GetSubTransforms(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PointQuad quad = new PointQuad(GlobalContext);
			if (!(Transform.kind < 4))
			{
				quad.points[0] = (Point2D) Transform.vertices[0].__getDeepCopy(GlobalContext);
				quad.points[1] = (Point2D) Transform.vertices[1].__getDeepCopy(GlobalContext);
				quad.points[2] = (Point2D) Transform.vertices[2].__getDeepCopy(GlobalContext);
				quad.points[3] = (Point2D) Transform.vertices[3].__getDeepCopy(GlobalContext);
			}
			return quad;
		}

		/// <summary>
		/// count is the number of entries of points to use. Loops run index from 0 to count-1, so a
		/// count of 0 or less leaves the vertices as PointsToPolygon set them, and points and
		/// Transform.vertices need at least count entries. The return value is always false.
		/// </summary>
		public virtual bool ApplyTransform(short count, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] points, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint center, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext) GlobalContext;
			bool result = false;
			Point2D shift = new Point2D(GlobalContext);
			Point2D pivot = new Point2D(GlobalContext);
			short index = new short(); /*INT*/

			// Order matters. LoadPolygonData first loads Transform from the points. The scaleY step then
			// rewrites vertices from the original points, not from Transform, so it replaces
			// rather than compounds. scaleX shifts the result, and scaleZ and offset are applied
			// last.
			context.Visuelembase.PointsToPolygon(count, points, Transform, GlobalContext);
			// The scaleY step is skipped whenever jer holds for scaleY minus VariableNames.LongFlagA.
			if (!context.Visuelembase.jer((float) (Parameters.scaleY - context.Visuelembase.VariableNames.LongFlagA), GlobalContext))
			{
				for( index = 0 ; index <= count - 1 ; index++)
				{
					Transform.vertices[index] = context.Visuelembase.ScalePoint2DAroundOrigin(points[index], center, (float) Parameters.scaleY, GlobalContext);
				}
			}
			// A scaleX of exactly 0 skips this step; pivot comes from jes applied to the bounding
			// rectangle of the original points, not of the already changed vertices.
			if (!(Parameters.scaleX == 0))
			{
				pivot = context.Visuelembase.jes(context.Visuelembase.GetPointsBoundingRect(points, count, GlobalContext), GlobalContext);
				// The shift is the pivot moved by RotatePoint2D relative to center, combined with the pivot
				// through jet, and then added to every vertex by AddPoints2D.
				shift = context.Visuelembase.RotatePoint2D(pivot, center, (float) Parameters.scaleX, GlobalContext);
				shift = context.Visuelembase.jet(shift, pivot, GlobalContext);
				for( index = 0 ; index <= count - 1 ; index++)
				{
					Transform.vertices[index] = context.Visuelembase.AddPoints2D(shift, Transform.vertices[index], GlobalContext);
				}
			}
			// The bitwise | evaluates all three tests; the loop is skipped only when offset is
			// (0,0) and scaleZ is 0. Inside, each vertex is rotated first when scaleZ is non-zero
			// and then offset, so the offset itself is not rotated.
			if (!(Parameters.offset.X == 0) | !(Parameters.offset.Y == 0) | !(Parameters.scaleZ == 0))
			{
				for( index = 0 ; index <= count - 1 ; index++)
				{
					if (!(Parameters.scaleZ == 0))
					{
						Transform.vertices[index] = context.Visuelembase.RotatePoint2D(Transform.vertices[index], center, (float) Parameters.scaleZ, GlobalContext);
					}
					Transform.vertices[index] = context.Visuelembase.AddPoints2D(Parameters.offset, Transform.vertices[index], GlobalContext);
				}
			}
			return result;
		}

		/// <summary>
		/// point and origin are replaced by their __getDeepCopy results before use. When jer holds
		/// for scaleZ, Co is not called and the freshly constructed VisuPoint is returned;
		/// otherwise scaleZ is converted with REAL_TO_INT and passed to Co together with origin and
		/// point.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint TransformPoint(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint origin, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext) GlobalContext;
			point = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) point.__getDeepCopy(GlobalContext);
			origin = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) origin.__getDeepCopy(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);

			if (!context.Visuelembase.jer((float) Parameters.scaleZ, GlobalContext))
			{
				result = context.Visuelembase.Co(origin, point, __Predefined.__ConversionFunctions.REAL_TO_INT((float) Parameters.scaleZ), GlobalContext);
			}
			return result;
		}

	}

    public class ReferenceTransform : GeometryTransform
	{
		public SizedElementState Baseline = default(SizedElementState); /*VT_STRUCT*/

		public ReferenceTransform(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext): base( GlobalContext)
		{
			__GlobalContext context = (__GlobalContext) GlobalContext;
			Reset(false, false, GlobalContext);
		}

		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext context = (__GlobalContext) GlobalContext;
			Baseline = new SizedElementState(GlobalContext);
		}

		public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			ReferenceTransform __deepCopy = new ReferenceTransform(GlobalContext);
			__deepCopy.__MOVE(this, GlobalContext);
			return __deepCopy;
		}

		/// <summary>
		/// Copies Transform and Parameters itself rather than calling base.__MOVE, then Baseline;
		/// all three come from the source's __getDeepCopy.
		/// </summary>
		public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			ReferenceTransform __source = (ReferenceTransform) obj;
			Transform = (PolygonShape) __source.Transform.__getDeepCopy(GlobalContext);
			Parameters = (SizedElementState) __source.Parameters.__getDeepCopy(GlobalContext);
			Baseline = (SizedElementState) __source.Baseline.__getDeepCopy(GlobalContext);
		}

		public override bool Reset(bool inCopyCode, bool retain, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		}

		public override void Convert(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}

		/// <summary>
		/// True when any of the five compared values differs: offset.X, offset.Y, scaleX, scaleZ or
		/// scaleY. For example, changing only scaleZ from 0 to 90 while the rest match gives true;
		/// other fields of SizedElementState are not compared.
		/// </summary>
		public virtual bool HasChanged(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool changed = false;
			changed = !(Parameters.offset.X == Baseline.offset.X) | !(Parameters.offset.Y == Baseline.offset.Y) | !(Parameters.scaleX == Baseline.scaleX) | !(Parameters.scaleZ == Baseline.scaleZ) | !(Parameters.scaleY == Baseline.scaleY);
			return changed;
		}

		public override bool ApplyTransform(short count, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] points, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint center, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext) GlobalContext;
			bool result = false;
			if (HasChanged(GlobalContext))
			{
				// InvalidateVisu runs before the transform whenever Parameters differ from Baseline.
				context.Visuelembase.InvalidateVisu(GlobalContext);
			}
			base.ApplyTransform(count, points, center, GlobalContext);
			// Baseline is refreshed after the base transform even when nothing changed, so after
			// each call it matches Parameters as they were for that call.
			Baseline = (SizedElementState) Parameters.__getDeepCopy(GlobalContext);
			return result;
		}

	}

}
