namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

	/// <summary>
	/// The vector functions of the thick polyline's bounding box (visuelembase/Ehv.cs), which no piece held;
	/// written from their callers. An Eil keeps its components in eim/ein, its unit direction in eio/eip
	/// and its length in eiq (all set through eiv).
	/// </summary>
	public partial class __GlobalContext
	{
		public partial class __Visuelembase
		{
			/// <summary>
			/// The angle between two vectors in radians, 0..pi (old name ekh): Ehv.ekf and Ehv.ejy take it
			/// between the vectors from a corner to its two neighbours, a straight line giving pi.
			/// A zero vector gives pi (no corner).
			/// </summary>
			public float ekh(Eil first, Eil second, IGlobalContext GlobalContext)
			{
				if (first.eiq == 0f || second.eiq == 0f)
				{
					return (float)Math.PI;
				}
				double cos = (double)first.eio * second.eio + (double)first.eip * second.eip;
				return (float)Math.Acos(Math.Max(-1.0, Math.Min(1.0, cos)));
			}

			/// <summary>
			/// The vector turned by a right angle, of the same length (old name ekn): Ehv.ejp scales it to
			/// half the line's width across the bisector and adds it to one side and subtracts it from the other.
			/// </summary>
			public Eil ekn(Eil vector, IGlobalContext GlobalContext)
			{
				Eil normal = new Eil(GlobalContext);
				normal.eiv(-vector.eiy(GlobalContext), vector.eix(GlobalContext), GlobalContext);
				return normal;
			}

			/// <summary>
			/// The point moved by the vector (old name eko): Ehv.ejp and Ehv.ekf take the corners of the
			/// bevel and the miter tip so from the corner point.
			/// </summary>
			public Point2D eko(Point2D point, Eil vector, IGlobalContext GlobalContext)
			{
				Point2D moved = new Point2D(GlobalContext);
				moved.X = point.X + vector.eix(GlobalContext);
				moved.Y = point.Y + vector.eiy(GlobalContext);
				return moved;
			}
		}
	}
}
