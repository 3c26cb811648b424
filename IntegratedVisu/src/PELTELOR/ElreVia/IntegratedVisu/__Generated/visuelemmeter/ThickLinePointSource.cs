/*
 * Keeps a point list for a thick-line element and answers the base class's point queries from it.
 * The constructor runs Reset, which calls __init to allocate a fresh PointList. __getDeepCopy
 * builds a new instance that way, then __MOVE overwrites its bounds, style fields and Points from
 * the source. ComputeBoundsFrom stores a copy of the given list into Points before calling the
 * inherited GetBoundingRect, and the element keeps those points afterwards.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

	public class ThickLinePointSource : ThickLineElement {
		/// <summary>
		/// GetPointCount and GetPoint read from this list; __init, __MOVE and ComputeBoundsFrom
		/// replace it rather than edit it.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList Points;

		public ThickLinePointSource(IGlobalContext GlobalContext) : base(GlobalContext) {
			__GlobalContext ____4_context = (__GlobalContext)GlobalContext;
			// Reset runs __init, so Points is allocated before the constructor returns.
			Reset(false, false, GlobalContext);
		}

		public override void __init(IGlobalContext GlobalContext) {
			base.__init(GlobalContext);
			__GlobalContext ____4_context = (__GlobalContext)GlobalContext;
			Points = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
		}

		public override object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext ____4_context = (__GlobalContext)GlobalContext;
			ThickLinePointSource ____6_derived_copy = new ThickLinePointSource(GlobalContext);
			____6_derived_copy.__MOVE(this, GlobalContext);
			return ____6_derived_copy;
		}

		public override void __MOVE(object obj, IGlobalContext GlobalContext) {
			ThickLinePointSource ____5_derived_src = (ThickLinePointSource)obj;
			MinX = ____5_derived_src.MinX;
			MinY = ____5_derived_src.MinY;
			MaxX = ____5_derived_src.MaxX;
			MaxY = ____5_derived_src.MaxY;
			Kind = ____5_derived_src.Kind;
			Thickness = ____5_derived_src.Thickness;
			Resolution = ____5_derived_src.Resolution;
			Closed = ____5_derived_src.Closed;
			// Points goes through __getDeepCopy, while the other fields are assigned directly.
			Points = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList)____5_derived_src.Points.__getDeepCopy(GlobalContext);
		}

		public override bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool result = default(bool);
			// Always returns false.
			return result;
		}

		public override void Prepare(IGlobalContext GlobalContext) {
		}

		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ComputeBoundsFrom(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList points, short kind, short thickness, float resolution, bool closed, IGlobalContext GlobalContext) {
			// The argument is copied on entry and copied again into Points, so the caller's list
			// is not the one this element keeps.
			points = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList)points.__getDeepCopy(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			Points = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList)points.__getDeepCopy(GlobalContext);
			// Points is replaced before GetBoundingRect runs, and the rectangle made above is
			// discarded for its return value.
			result = GetBoundingRect(kind, thickness, (float)resolution, closed, GlobalContext);
			return result;
		}

		public override short GetPointCount(IGlobalContext GlobalContext) {
			short result = default(short);
			short count = default(short);
			count = Points.Count;
			result = count;
			return result;
		}

		public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D GetPoint(short index, IGlobalContext GlobalContext) {
			// A new Point2D is built rather than returning the stored entry, and index is used as
			// given, with no range check here.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D(GlobalContext);
			result.X = Points.Points[index].X;
			result.Y = Points.Points[index].Y;
			return result;
		}
	}
}
