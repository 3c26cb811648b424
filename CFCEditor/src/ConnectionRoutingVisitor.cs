/*
 * Builds a RoutingTable from visited items. Element, pin and text cells become obstacles, and
 * connections become routed entries, all converted from pixels to grid coordinates. A connection
 * is kept only if one of its pin locations passes the optional filter rectangle, and a locked
 * connection passes on parts of its stored path. After the visit, callers read RoutingTable and
 * the accepted Connections.
 */
namespace PELTELOR.ElreVia.CFCEditor
{
	#region Using directives

	using System;
	using System.Linq;
	using System.Drawing;

	using PELTELOR.ElreVia.Controls.Controls;
	using PELTELOR.ElreVia.CFCObject;
	using PELTELOR.ElreVia.Utilities;

	#endregion

	internal class ConnectionRoutingVisitor : AbstractCFCItemVisitor
	{
		#region Construction

		/// <summary>
		/// A null filterRect disables filtering, so every connection whose two pin cells exist is
		/// accepted.
		/// </summary>
		public ConnectionRoutingVisitor(GfxEdAdapter adapter, Rectangle? filterRect)
		{
			if (adapter == null)
				throw new ArgumentNullException("adapter");

			_adapter = adapter;
			_filterRect = filterRect;
		}

		#endregion

		#region Properties

		public RoutingTable RoutingTable
		{
			get { return _routingTable; }
		}

		/// <summary>
		/// Builds a new array on each call, so changing it does not affect the collected list.
		/// </summary>
		public ICFCConnection[] Connections
		{
			get { return _connections.ToArray(); }
		}

		#endregion

		#region Protected methods

		protected override void DoAction(ICFCConnection item)
		{
			AddConnection(item);
		}

		protected override void DoAction(ICFCPin item)
		{
			AddObstacle(item.Id);
		}

		protected override void DoAction(ICFCText item)
		{
			AddObstacle(item.Id);
		}

		protected override bool DoAction(ICFCElement item)
		{
			AddObstacle(item.Id);
			return true;
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Uses the cell's absolute pixel bounds converted to grid units. Items without a cell are
		/// skipped.
		/// </summary>
		private void AddObstacle(long nItemId)
		{
			GfxCell cell = _adapter.GetCellForItem(nItemId);
			if (cell != null)
			{
				Rectangle absoluteBounds = cell.AbsoluteBounds;
				Rectangle gridBounds = _adapter.PixelToGrid(absoluteBounds);
				_routingTable.AddObstacle(gridBounds);
			}
		}

		private void AddConnection(ICFCConnection connection)
		{
			GfxCell sourceCell = _adapter.GetCellForItem(connection.SourcePinId);
			GfxCell destinationCell = _adapter.GetCellForItem(connection.DestinationPinId);

			// Stored paths are read only if the host's routing implementation exposes
			// ICFCConnectionPathTable3. Otherwise conn and points stay null and the connection
			// takes the plain pin-to-pin branch.
			ICFCConnectionPathTable3 routingPaths =
				_adapter.Host.RoutingImplementationObject.RoutingPaths as ICFCConnectionPathTable3;

			ICFCRoutingConnection2 conn = null;
			ICFCPoint[] points = null;
			if (routingPaths != null)
			{
				conn = routingPaths.GetConnection(connection.Id) as ICFCRoutingConnection2;
				if (conn != null)
					points = routingPaths.GetPoints(conn);
			}

			// both pins (still) exist?
			if (sourceCell != null && destinationCell != null)
			{
				// Pin positions are the top-left points of the pin cells in absolute pixels. The
				// filter checks only these two points, not the line between them.
				Point sourcePointInPixels = sourceCell.AbsoluteLocation;
				Point destinationPointInPixels = destinationCell.AbsoluteLocation;

				// only when connection passes through filter rectangle (if any)
				if (ApplyFilter(sourcePointInPixels) || ApplyFilter(destinationPointInPixels))
				{
					Point sourcePointInGrid = _adapter.PixelToGrid(sourcePointInPixels);
					Point destinationPointInGrid = _adapter.PixelToGrid(destinationPointInPixels);

					// Only locked connections with at least two stored points reuse their stored
					// path. The stored ends are compared with the current pin points to decide
					// which parts still apply.
					if (conn != null && conn.IsLocked && (points != null) && points.Count() > 1)
					{
						Point offsetPointInGrid = points.First().ToPoint();
						Point offsetPointInGrid2 = points.Last().ToPoint();
						int cntPairs = points.Count();

						// Both ends moved: the whole stored path is shifted by the source
						// displacement. For example, a pin at grid (10,5) with stored start (8,5)
						// gives offset (2,0), and every point moves two columns right.
						if (offsetPointInGrid != sourcePointInGrid && offsetPointInGrid2 != destinationPointInGrid) 
						{
							Point offset = Point.Empty;
							offset.X = sourcePointInGrid.X - offsetPointInGrid.X;
							offset.Y = sourcePointInGrid.Y - offsetPointInGrid.Y;
							OffsetPoints(points, offset);

							conn.StartPoint = points.First();
                            // The id is registered as an offset connection, and then the
                            // connection is added pin to pin.
                            _routingTable.AddOffsetConnection(conn.ConnectionId);
							_routingTable.AddConnection(sourcePointInGrid, sourcePointInGrid, destinationPointInGrid, destinationPointInGrid, connection.Id);
						}
						else if (offsetPointInGrid != sourcePointInGrid)
						{
							// Only the start differs: points[1], the point after the stored start,
							// goes in the third position.
							Point offsetPointInGrid3 = points[1].ToPoint();
							_routingTable.AddConnection(sourcePointInGrid, sourcePointInGrid, offsetPointInGrid3, destinationPointInGrid, connection.Id);
						}
						else if (offsetPointInGrid2 != destinationPointInGrid)
						{
							// Only the end differs: points[cntPairs-2], the point before the
							// stored end, goes in the first position.
							Point offsetPointInGrid3 = points[cntPairs-2].ToPoint();
							_routingTable.AddConnection(offsetPointInGrid3, sourcePointInGrid, destinationPointInGrid, destinationPointInGrid, connection.Id);
						}
						else
						{
							_routingTable.AddConnection(sourcePointInGrid, sourcePointInGrid, destinationPointInGrid, destinationPointInGrid, connection.Id);
						}
					}
					else
					{
						_routingTable.AddConnection(sourcePointInGrid, sourcePointInGrid, destinationPointInGrid, destinationPointInGrid, connection.Id);
					}
					// Only connections that passed the filter and were added to the table appear
					// in Connections.
					_connections.Add(connection);
				}
			}
		}

        /// <summary>
        /// Changes the array's elements in place through their X and Y setters. The caller then
        /// reads the shifted first point from the same array.
        /// </summary>
        private void OffsetPoints(ICFCPoint[] points, Point offset)
		{
			for (int i = 0; i < points.Length; ++i)
			{
				points[i].X += offset.X;
				points[i].Y += offset.Y;
			}
		}

		/// <summary>
		/// Filter is nonempty and source/target lies within filter?
		/// </summary>
		/// <param name="rectangleInPixels"></param>

		private bool ApplyFilter(Rectangle rectangleInPixels)
		{
			// Without a filter every rectangle passes; with one, any overlap with the filter is
			// enough.
			if (_filterRect.HasValue)
			{
				return _filterRect.Value.IntersectsWith(rectangleInPixels);
			}
			return true;
		}

		/// <summary>
		/// Filter is nonempty and source/target lies within filter?
		/// </summary>
		/// <param name="pointInPixels"></param>
		
		private bool ApplyFilter(Point pointInPixels)
		{
			// Rectangle.Contains excludes the right and bottom edges, so a point exactly on them
			// fails.
			if (_filterRect.HasValue)
			{
				return _filterRect.Value.Contains(pointInPixels);
			}
			return true;
		}

		#endregion 

		#region Fields

		private GfxEdAdapter _adapter;
		private RoutingTable _routingTable = new RoutingTable();
		private LList<ICFCConnection> _connections = new LList<ICFCConnection>();
		/// <summary>
		/// Null means no filtering. The value is in absolute pixels, like the cell locations it is
		/// compared with.
		/// </summary>
		private Rectangle? _filterRect;

		#endregion
	}
}
