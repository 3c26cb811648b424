namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	using Point2D = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D;
	using PolygonData = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolygonData;
	using VisuPoint = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint;

	public partial class __GlobalContext
	{
		public partial class __Visuelembase
		{
			/// <summary>
			/// Loads a PolygonData's points from the first count points as float points (the PolygonData form
			/// of PointsToPolygon, which loads a PolygonShape: Position.Connect hands it its point
			/// list and then sets the point count itself). It runs PointsToPolygon's lines on
			/// PolygonData's Points; the array is made when it is missing or shorter than count, and reused otherwise.
			/// </summary>
			public void LoadPolygonData(short count, VisuPoint[] points, PolygonData target, IGlobalContext GlobalContext)
			{
				if (target.Points == null || target.Points.Length < count)
				{
					target.Points = new Point2D[count];
				}
				for (int index = 0; index < count; index++)
				{
					Point2D vertex = new Point2D(GlobalContext);
					vertex.X = points[index].X;
					vertex.Y = points[index].Y;
					target.Points[index] = vertex;
				}
			}
		}
	}
}
