using System.Drawing;

namespace PELTELOR.ElreVia.CFCEditor.RoutingMatrix
{
	/// <summary>A state of the router's search: a grid point and the direction in which it was entered.</summary>
	internal struct Node
	{
		internal Node(Point point, Direction arrival)
		{
			Point = point;
			Arrival = arrival;
		}

		internal Point Point { get; }

		internal Direction Arrival { get; }
	}
}
