/*
 * Holds a chart's routing grid and routes its connections. Callers build it first: AddObstacle
 * marks blocked grid points, AddConnection queues pin-to-pin connections, AddOffsetConnection
 * names connections whose stored path stays, and InitFromPathTable loads existing paths.
 * RouteAllConnections then searches a path for each queued connection, shortest first. It records
 * each path as the directions in which the path leaves every point, and writes the key points back
 * to the path table. Every query reads the shared state: the per-connection flags, the sparse grid
 * and the collision set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using PELTELOR.ElreVia.CFCEditor.RoutingMatrix;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CFCEditor
{
	/// <summary>
	/// The routing grid of a chart: the obstacles (cells of elements, pins and texts), the
	/// connections to route from pin to pin, and where the routed paths run (which connections pass
	/// a grid point, in which directions, where they turn, meet or collide).
	/// </summary>
	internal class RoutingTable
	{
		/// <summary>
		/// Start and End are where the search begins and stops. SourcePin and DestinationPin are
		/// the real ends, joined to Start and End by straight lead lines.
		/// </summary>
		private class Entry
		{
			internal long Id;
			internal Point Start;
			internal Point SourcePin;
			internal Point End;
			internal Point DestinationPin;
		}

		/// <summary>
		/// Stores flags per point and per connection index, where the index is the connection's
		/// position in _entries. Control points and collision marks also live here.
		/// </summary>
		private readonly SparsePointArray _grid = new SparsePointArray();
		private readonly List<Entry> _entries = new List<Entry>();
		private readonly LHashSet<long> _offsetConnections = new LHashSet<long>();
		private readonly LHashSet<Point> _obstacles = new LHashSet<Point>();
		/// <summary>For each connection, the directions in which its path leaves each of its points.</summary>
		private readonly LDictionary<long, LDictionary<Point, PointFlags>> _flagsByConnection = new LDictionary<long, LDictionary<Point, PointFlags>>();
		/// <summary>
		/// Ids of connections that overlap another connection. FindCollisions rebuilds this set.
		/// </summary>
		private readonly LHashSet<long> _collisions = new LHashSet<long>();

		#region Building

		/// <summary>A connection to route from start to end; the pins are its ends (start and end differ from them for a path that is kept in part).</summary>
		public void AddConnection(Point start, Point sourcePin, Point end, Point destinationPin, long connectionId)
		{
			// Adding an id again replaces its entry, which moves the entry to the end of the list
			// and so changes its index in _entries.
			_entries.RemoveAll(e => e.Id == connectionId);
			_entries.Add(new Entry { Id = connectionId, Start = start, SourcePin = sourcePin, End = end, DestinationPin = destinationPin });
		}

		/// <summary>A connection whose stored path is moved with its pins and kept.</summary>
		public void AddOffsetConnection(long connectionId)
		{
			_offsetConnections.Add(connectionId);
		}

		public void AddObstacle(Rectangle gridBounds)
		{
			// Math.Max makes an empty rectangle still block its top-left point: a width of 0 at x
			// 5 marks x 5.
			for (int x = gridBounds.Left; x < Math.Max(gridBounds.Right, gridBounds.Left + 1); x++)
				for (int y = gridBounds.Top; y < Math.Max(gridBounds.Bottom, gridBounds.Top + 1); y++)
					_obstacles.Add(new Point(x, y));
		}

		/// <summary>Puts the stored paths (all, or those of the given connections) into the grid.</summary>
		public void InitFromPathTable(IEnumerable<long> connectionIds, ICFCConnectionPathTable table, bool bSetFlags)
		{
			foreach (ICFCRoutingConnection connection in table.GetConnections(null))
			{
				// A null connectionIds loads every connection in the table.
				if (connectionIds != null && !connectionIds.Contains(connection.ConnectionId))
					continue;
				// The connection's old flags are cleared first, so a reload does not merge with an
				// earlier path.
				ClearConnection(connection.ConnectionId);
				ICFCPoint[] points = table.GetPoints(connection);
				List<Point> path = new List<Point>();
				// Stored points are only the key points. Line fills in the grid points between
				// each pair, and Skip(1) drops the shared point so that no point repeats. For
				// example, (0,0),(3,0),(3,2) becomes (0,0),(1,0),(2,0),(3,0),(3,1),(3,2).
				for (int i = 0; i < points.Length; i++)
				{
					if (i == 0)
						path.Add(points[0].ToPoint());
					else
						path.AddRange(Line(points[i - 1].ToPoint(), points[i].ToPoint()).Skip(1));
				}
				// Without bSetFlags, only control points are entered. The path then has no
				// direction flags and takes no part in collisions or joints.
				if (bSetFlags)
					Enter(connection.ConnectionId, path);
				foreach (ICFCPoint point in points.Where(p => p.IsControlpoint))
					_grid.AddPointFlags(point.X, point.Y, PointFlags.CHECKPOINT, IndexOf(connection.ConnectionId));
			}
			// Collisions are recomputed over all loaded paths after every load.
			FindCollisions();
		}

		#endregion

		#region Routing

		/// <summary>
		/// Routes the connections (each one with few turns around the obstacles, shorter ones first)
		/// and writes their paths to the implementation object: the source pin, every turn, joint
		/// and control point, the destination pin. Connections not reached in time keep no path.
		/// </summary>
		public void RouteAllConnections(DateTime? maximumRoutingTime, TimeSpan? maximumRoutingTimePerConnection,
			ICFCRoutingImplementationObject implementationObject, TimeSpan? maxionumRoutingTimePerRoutingAttempt,
			long? fixedRoutePageId, LHashSet<long> invalideConnections)
		{
			ICFCConnectionPathTable table = implementationObject != null ? implementationObject.RoutingPaths : null;
			// Shorter connections are routed first, measured by the Manhattan distance between
			// their pins. Pins at (2,3) and (7,1) give 5 + 2 = 7.
			IEnumerable<Entry> order = _entries.OrderBy(e => Math.Abs(e.DestinationPin.X - e.SourcePin.X) + Math.Abs(e.DestinationPin.Y - e.SourcePin.Y)).ToList();
			foreach (Entry entry in order)
			{
				// Once the overall deadline has passed, the remaining connections are not routed.
				if (maximumRoutingTime.HasValue && DateTime.Now > maximumRoutingTime.Value)
					break;
				// An offset connection that is already in the table keeps its stored path. One
				// that is missing from the table, or a table that is not ICFCConnectionPathTable3,
				// is routed like any other connection.
				if (_offsetConnections.Contains(entry.Id) && table is ICFCConnectionPathTable3
					&& ((ICFCConnectionPathTable3)table).GetConnection(entry.Id) != null)
					continue;
				// The per-connection deadline starts now. When it passes, FindPath gives null and
				// the connection is skipped, keeping its old state.
				DateTime? deadline = maximumRoutingTimePerConnection.HasValue ? DateTime.Now + maximumRoutingTimePerConnection.Value : (DateTime?)null;
				List<Point> path = FindPath(entry.Start, entry.End, deadline);
				if (path == null)
					continue;
				// The search ran from Start to End. The lead line from the source pin is put in
				// front without its last point, because that point is Start, which is already
				// path[0].
				if (entry.Start != entry.SourcePin)
				{
					List<Point> lead = Line(entry.SourcePin, entry.Start);
					path.InsertRange(0, lead.Take(lead.Count - 1));
				}
				// Skip(1) drops End, since the path already ends there.
				if (entry.End != entry.DestinationPin)
					path.AddRange(Line(entry.End, entry.DestinationPin).Skip(1));
				ClearConnection(entry.Id);
				Enter(entry.Id, path);
				// A routed connection is taken out of the caller's set of invalid connections.
				if (invalideConnections != null)
					invalideConnections.Remove(entry.Id);
				if (table != null)
					Store(table, entry.Id, path, fixedRoutePageId);
			}
			// Collisions are found once, after all routing is done.
			FindCollisions();
		}

		/// <summary>The cheapest grid path from start to end (a step costs 1, a turn 4, running over another path 2).</summary>
		private List<Point> FindPath(Point start, Point end, DateTime? deadline)
		{
			// A cheapest-first search over states of point plus arrival direction, because the
			// turn penalty depends on how a point was entered.
			Rectangle area = SearchArea(start, end);
			LDictionary<Node, int> cost = new LDictionary<Node, int>();
			LDictionary<Node, Node> previous = new LDictionary<Node, Node>();
			// Ties in cost are broken by insertion number. This keeps equal-cost states distinct,
			// since a SortedSet drops items that compare as equal, and it takes them first in,
			// first out.
			SortedSet<Tuple<int, long, Node>> open = new SortedSet<Tuple<int, long, Node>>(Comparer<Tuple<int, long, Node>>.Create((a, b) => a.Item1 != b.Item1 ? a.Item1.CompareTo(b.Item1) : a.Item2.CompareTo(b.Item2)));
			long nSequence = 0;
			// The start counts as entered from the left, so a first step to the right costs no
			// turn.
			Node first = new Node(start, Direction.FromLeft);
			cost[first] = 0;
			open.Add(Tuple.Create(0, nSequence++, first));
			while (open.Count > 0)
			{
				if (deadline.HasValue && DateTime.Now > deadline.Value)
					return null;
				Tuple<int, long, Node> current = open.Min;
				open.Remove(current);
				Node node = current.Item3;
				// A state that was added again at a lower cost leaves its old tuple in the set,
				// and that old tuple is skipped here.
				if (current.Item1 > cost[node])
					continue;
				if (node.Point == end)
				{
					List<Point> path = new List<Point>();
					// Follows the previous links back to the start, which is the only state with
					// no predecessor.
					for (Node n = node; ; n = previous[n])
					{
						path.Add(n.Point);
						if (!previous.ContainsKey(n))
							break;
					}
					path.Reverse();
					return path;
				}
				foreach (Direction step in new[] { Direction.FromLeft, Direction.FromTop, Direction.FromRight, Direction.FromBottom })
				{
					Point next = Step(node.Point, step);
					// Points outside the area or on an obstacle are not entered, except the end
					// itself, which may lie inside a pin's cell.
					if (!area.Contains(next) || (_obstacles.Contains(next) && next != end))
						continue;
					// A step costs 1, plus 4 when its direction differs from the way the point was
					// entered, plus 2 when any connection already passes the new point. Going
					// straight onto a free point costs 1, and turning onto an occupied point costs
					// 7.
					int nCost = current.Item1 + 1 + (step != node.Arrival ? 4 : 0) + (_grid.GetPointConnectionIndices(next.X, next.Y).Any() ? 2 : 0);
					Node target = new Node(next, step);
					int nKnown;
					// Only a strictly cheaper cost replaces a known one, so on a tie the first
					// path found is kept.
					if (cost.TryGetValue(target, out nKnown) && nKnown <= nCost)
						continue;
					cost[target] = nCost;
					previous[target] = node;
					open.Add(Tuple.Create(nCost, nSequence++, target));
				}
			}
			// The open set ran empty, so the end cannot be reached inside the area.
			return null;
		}

		private Rectangle SearchArea(Point start, Point end)
		{
			// The box spans both points and every obstacle, with a margin of 4 on each side,
			// clipped at 0 on the left and top. FromLTRB excludes right and bottom, so +5 keeps 4
			// beyond them. Points (10,5) and (20,8) with no obstacles give x 6 to 24 and y 1 to
			// 12.
			int left = Math.Min(start.X, end.X), top = Math.Min(start.Y, end.Y);
			int right = Math.Max(start.X, end.X), bottom = Math.Max(start.Y, end.Y);
			foreach (Point p in _obstacles)
			{
				left = Math.Min(left, p.X);
				top = Math.Min(top, p.Y);
				right = Math.Max(right, p.X);
				bottom = Math.Max(bottom, p.Y);
			}
			left = Math.Max(0, left - 4);
			top = Math.Max(0, top - 4);
			return Rectangle.FromLTRB(left, top, right + 5, bottom + 5);
		}

		/// <summary>The neighbor reached by moving in a direction (named after the side it is entered from).</summary>
		private static Point Step(Point p, Direction direction)
		{
			switch (direction)
			{
				case Direction.FromLeft: return new Point(p.X + 1, p.Y);
				case Direction.FromRight: return new Point(p.X - 1, p.Y);
				case Direction.FromTop: return new Point(p.X, p.Y + 1);
				// The default covers FromBottom and every other value, and moves up.
				default: return new Point(p.X, p.Y - 1);
			}
		}

		private void Store(ICFCConnectionPathTable table, long connectionId, List<Point> path, long? pageId)
		{
			// A new routing record keyed by connection id and page is handed to RemoveConnection
			// before any point is added.
			ICFCRoutingConnection routing = (ICFCRoutingConnection)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCROUTINGCONNECTION);
			routing.ConnectionId = connectionId;
			routing.CorrespondingPageId = pageId;
			table.RemoveConnection(routing);
			for (int i = 0; i < path.Count; i++)
			{
				Point p = path[i];
				// Only key points are stored: both ends, joints, turns and control points.
				// InitFromPathTable fills the straight runs back in with Line.
				bool bEnd = i == 0 || i == path.Count - 1;
				bool bJoint = IsJoint(p.X, p.Y);
				// At i == 0, bEnd short-circuits the condition, so path[i - 1] is never read at
				// the first point.
				if (bEnd || bJoint || IsBend(p.X, p.Y, GetDirection(path[i - 1], p), connectionId) || IsControlpoint(p.X, p.Y))
					table.AddPoint(routing, p, GetPointFlags(p), bJoint, false);
			}
		}

		#endregion

		#region The grid

		private int IndexOf(long connectionId)
		{
			return _entries.FindIndex(e => e.Id == connectionId);
		}

		private static List<Point> Line(Point from, Point to)
		{
			// Steps along x first and then along y, with both ends included, so points that are
			// not in line give an L shape. (0,0) to (2,1) gives (0,0),(1,0),(2,0),(2,1).
			List<Point> points = new List<Point> { from };
			Point p = from;
			while (p != to)
			{
				if (p.X != to.X)
					p = new Point(p.X + Math.Sign(to.X - p.X), p.Y);
				else
					p = new Point(p.X, p.Y + Math.Sign(to.Y - p.Y));
				points.Add(p);
			}
			return points;
		}

		private static PointFlags Towards(Point from, Point to)
		{
			if (to.X > from.X) return PointFlags.Right;
			if (to.X < from.X) return PointFlags.Left;
			if (to.Y > from.Y) return PointFlags.Bottom;
			// Equal points give Top.
			return PointFlags.Top;
		}

		/// <summary>Records the path: each point gets the directions in which the path leaves it.</summary>
		private void Enter(long connectionId, List<Point> path)
		{
			int index = IndexOf(connectionId);
			LDictionary<Point, PointFlags> flags;
			if (!_flagsByConnection.TryGetValue(connectionId, out flags))
				_flagsByConnection[connectionId] = flags = new LDictionary<Point, PointFlags>();
			// Each point gets the directions towards its neighbours on the path: one for an end,
			// two for an inner point. The path (0,0),(1,0),(1,1) flags (1,0) with Left and Bottom.
			for (int i = 0; i < path.Count; i++)
			{
				PointFlags f = PointFlags.EMPTY;
				if (i > 0)
					f |= Towards(path[i], path[i - 1]);
				if (i < path.Count - 1)
					f |= Towards(path[i], path[i + 1]);
				PointFlags old;
				flags.TryGetValue(path[i], out old);
				// Flags are OR-ed together, so a path that passes a point twice keeps both passes.
				flags[path[i]] = old | f;
				// A connection that is not in _entries is filed under index 0.
				_grid.AddPointFlags(path[i].X, path[i].Y, f, index >= 0 ? index : 0);
			}
		}

		private void ClearConnection(long connectionId)
		{
			_flagsByConnection.Remove(connectionId);
			int index = IndexOf(connectionId);
			if (index >= 0)
				_grid.ClearConnectionIndices(index);
		}

		/// <summary>Connections of different sources that run along the same piece collide.</summary>
		private void FindCollisions()
		{
			_collisions.Clear();
			foreach (KeyValuePair<long, LDictionary<Point, PointFlags>> a in _flagsByConnection)
			{
				Entry ea = _entries.FirstOrDefault(e => e.Id == a.Key);
				foreach (KeyValuePair<long, LDictionary<Point, PointFlags>> b in _flagsByConnection)
				{
					// Each pair is checked once, by taking only a lower id against a higher one.
					if (a.Key >= b.Key)
						continue;
					Entry eb = _entries.FirstOrDefault(e => e.Id == b.Key);
					// Connections from the same source pin may share a track, because they branch
					// from one another.
					if (ea != null && eb != null && ea.SourcePin == eb.SourcePin)
						continue;
					foreach (KeyValuePair<Point, PointFlags> point in a.Value)
					{
						PointFlags other;
						// Two connections collide when they leave a point in a shared direction,
						// which means they run along the same segment. Crossing at a right angle
						// shares no direction.
						if (b.Value.TryGetValue(point.Key, out other) && (point.Value & other & (PointFlags.Left | PointFlags.Right | PointFlags.Top | PointFlags.Bottom)) != 0)
						{
							_collisions.Add(a.Key);
							_collisions.Add(b.Key);
							_grid.AddPointFlags(point.Key.X, point.Key.Y, PointFlags.COLLISION, IndexOf(a.Key) >= 0 ? IndexOf(a.Key) : 0);
						}
					}
				}
			}
		}

		public int GetIndex(int x, int y)
		{
			// Packs x into the high bits and y into the low 16 bits, and WalkConnection unpacks
			// it. (3,7) gives 196615. This holds only for y from 0 to 65535.
			return x << 16 | y;
		}

		public Direction GetDirection(Point from, Point to)
		{
			// Named after the side the move enters from, matching Step: moving right is FromLeft.
			// Equal points give None.
			if (to.X > from.X) return Direction.FromLeft;
			if (to.X < from.X) return Direction.FromRight;
			if (to.Y > from.Y) return Direction.FromTop;
			if (to.Y < from.Y) return Direction.FromBottom;
			return Direction.None;
		}

		private IEnumerable<long> ConnectionsAt(int x, int y, PointFlags direction)
		{
			Point p = new Point(x, y);
			foreach (KeyValuePair<long, LDictionary<Point, PointFlags>> pair in _flagsByConnection)
			{
				PointFlags flags;
				// EMPTY matches every connection that passes the point, whatever its direction.
				if (pair.Value.TryGetValue(p, out flags) && (direction == PointFlags.EMPTY || (flags & direction) != 0))
					yield return pair.Key;
			}
		}

		public IEnumerable<long> GetConnectionIds(int x, int y)
		{
			// ToList takes the result at once, so callers do not re-run the lazy scan.
			return ConnectionsAt(x, y, PointFlags.EMPTY).ToList();
		}

		public IEnumerable<long> GetLeftConnectionIds(int x, int y)
		{
			return ConnectionsAt(x, y, PointFlags.Left).ToList();
		}

		public IEnumerable<long> GetRightConnectionIds(int x, int y)
		{
			return ConnectionsAt(x, y, PointFlags.Right).ToList();
		}

		public IEnumerable<long> GetTopConnectionIds(int x, int y)
		{
			return ConnectionsAt(x, y, PointFlags.Top).ToList();
		}

		public IEnumerable<long> GetBottomConnectionIds(int x, int y)
		{
			return ConnectionsAt(x, y, PointFlags.Bottom).ToList();
		}

		public IEnumerable<long> GetCollisionConnectionIds()
		{
			return _collisions.ToList();
		}

		public PointFlags GetPointFlags(Point point)
		{
			PointFlags flags = PointFlags.EMPTY;
			foreach (LDictionary<Point, PointFlags> path in _flagsByConnection.Values)
			{
				PointFlags f;
				if (path.TryGetValue(point, out f))
					flags |= f;
			}
			// Only the CHECKPOINT and COLLISION bits come from the grid. The direction bits come
			// from the per-connection paths, and JOINT comes from IsJoint.
			flags |= _grid.GetPointFlags(point) & (PointFlags.CHECKPOINT | PointFlags.COLLISION);
			if (IsJoint(point.X, point.Y))
				flags |= PointFlags.JOINT;
			return flags;
		}

		/// <summary>Sets the point's flags to those of the grid; true when they were different.</summary>
		public bool CheckPointFlags(ICFCPoint point)
		{
			PointFlags flags = GetPointFlags(point.ToPoint());
			if (point.Flags == flags)
				return false;
			point.Flags = flags;
			return true;
		}

		/// <summary>Where paths of one source go on in three or four directions.</summary>
		public bool IsJoint(int x, int y)
		{
			Point p = new Point(x, y);
			// Groups connections by source pin, and a connection with no entry falls into the
			// group of the default point. It then unites each group's directions at the point. A T
			// shape of left, right and bottom is a joint, while a straight or bent run is not.
			foreach (IGrouping<Point, long> bySource in _flagsByConnection.Keys.GroupBy(id => _entries.Where(e => e.Id == id).Select(e => e.SourcePin).FirstOrDefault()))
			{
				PointFlags flags = PointFlags.EMPTY;
				foreach (long id in bySource)
				{
					PointFlags f;
					if (_flagsByConnection[id].TryGetValue(p, out f))
						flags |= f;
				}
				int nDirections = new[] { PointFlags.Left, PointFlags.Top, PointFlags.Right, PointFlags.Bottom }.Count(d => (flags & d) != 0);
				if (nDirections >= 3)
					return true;
			}
			return false;
		}

		/// <summary>Whether the connection, arriving at the point in the direction, turns there.</summary>
		public bool IsBend(int x, int y, Direction arrival, long connectionId)
		{
			LDictionary<Point, PointFlags> path;
			PointFlags flags;
			if (!_flagsByConnection.TryGetValue(connectionId, out path) || !path.TryGetValue(new Point(x, y), out flags))
				return false;
			// Arriving horizontally, a turn shows as a Top or Bottom flag at the point. Arriving
			// vertically, it shows as Left or Right. An arrival of None never counts as a bend.
			bool bHorizontal = arrival == Direction.FromLeft || arrival == Direction.FromRight;
			PointFlags across = bHorizontal ? PointFlags.Top | PointFlags.Bottom : PointFlags.Left | PointFlags.Right;
			return arrival != Direction.None && (flags & across) != 0;
		}

		public bool IsControlpoint(int x, int y)
		{
			return (_grid.GetPointFlags(x, y) & PointFlags.CHECKPOINT) != 0;
		}

		public bool IsStartOrEndpoint(Point point)
		{
			return _entries.Any(e => e.SourcePin == point || e.DestinationPin == point);
		}

		public IEnumerable<Point> GetCeckpoints()
		{
			return _grid.GetCeckpoints();
		}

		public Rectangle GetBoundingRectangle()
		{
			IEnumerable<Point> points = _flagsByConnection.Values.SelectMany(p => p.Keys).Concat(_obstacles);
			if (!points.Any())
				return Rectangle.Empty;
			// +1 on right and bottom keeps the largest points inside, because FromLTRB excludes
			// its right and bottom edges.
			return Rectangle.FromLTRB(points.Min(p => p.X), points.Min(p => p.Y), points.Max(p => p.X) + 1, points.Max(p => p.Y) + 1);
		}

		/// <summary>
		/// A path from the source point to the grid point whose index is given, found anew around the
		/// obstacles; the points after the source up to that point, or null when there is none.
		/// </summary>
		public IEnumerable<Point> WalkConnection(int index, Point source, Point destination, bool bIncludeDestination)
		{
			// Unpacks the index the same way GetIndex packed it.
			Point target = new Point(index >> 16, index & 0xFFFF);
			List<Point> path = FindPath(source, target, null);
			if (path == null)
				return null;
			IEnumerable<Point> result = path.Skip(1);
			// Skip(1) leaves out the source. Without bIncludeDestination, the target point is
			// dropped as well.
			return bIncludeDestination ? result.ToList() : result.Where(p => p != target).ToList();
		}

		#endregion
	}
}
