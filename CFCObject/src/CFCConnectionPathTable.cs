/*
 * Keeps one routed path, a list of points, for each connection id, and serializes them all as one
 * list. Paths are matched to connections only by ConnectionId, and points on a path only by X and
 * Y, so flags and joint or control point marks play no part in lookups. Methods that add or
 * replace points create a missing path, while those that insert, remove or clear points skip
 * connections that have no path. The neighbour searches walk all paths in list order, so the first
 * path that holds a matching point decides the result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>
    /// The routed paths of the connections of a chart, one for each connection id. A point given
    /// to a method is found on a path by its grid position.
    /// </summary>
    [TypeGuid("{4B8BCC79-5980-4868-B49E-005A8148859B}")]
    public class CFCConnectionPathTable : GenericObject2, ICFCConnectionPathTable3
    {
        [DefaultSerialization("Connections")]
        private List<CFCRoutingConnection> _connections = new List<CFCRoutingConnection>();

        private CFCRoutingConnection Get(long connectionId)
        {
            // Linear search that returns null when no path has the id. GetOrAdd never adds a
            // second path for an id it already has.
            return _connections.FirstOrDefault(c => c.ConnectionId == connectionId);
        }

        /// <summary>The path of the connection; a new one is added for a connection the table does not know.</summary>
        private CFCRoutingConnection GetOrAdd(ICFCRoutingConnection connection)
        {
            CFCRoutingConnection path = Get(connection.ConnectionId);
            if (path == null)
            {
                // The page id is taken only when the path is created; later calls with another
                // page id leave it unchanged.
                path = new CFCRoutingConnection { ConnectionId = connection.ConnectionId, CorrespondingPageId = connection.CorrespondingPageId };
                _connections.Add(path);
            }
            return path;
        }

        private IEnumerable<CFCRoutingConnection> PathsOf(IEnumerable<ICFCRoutingConnection> connections)
        {
            // Materialized with ToList so callers walk a fixed set; connections without a path are
            // dropped.
            return connections.Select(c => Get(c.ConnectionId)).Where(p => p != null).ToList();
        }

        private static int IndexOf(CFCRoutingConnection path, ICFCPoint point)
        {
            // The first point at the same grid position, or -1 for a null point or no match.
            return point == null ? -1 : path.Points.FindIndex(p => p.X == point.X && p.Y == point.Y);
        }

        public int Count
        {
            get { return _connections.Count; }
        }

        public ICFCRoutingConnection GetConnection(long connectionId)
        {
            return Get(connectionId);
        }

        public ICFCRoutingConnection[] GetConnections(long? pageId)
        {
            // A null page id returns every path; otherwise only the paths of that page.
            return _connections.Where(c => pageId == null || c.CorrespondingPageId == pageId).ToArray<ICFCRoutingConnection>();
        }

        public ICFCPoint[] GetPoints(ICFCRoutingConnection connection)
        {
            CFCRoutingConnection path = connection == null ? null : Get(connection.ConnectionId);
            // The array is new, so changing it does not change the path; a null or unknown
            // connection gives an empty array.
            return path == null ? new ICFCPoint[0] : path.Points.ToArray<ICFCPoint>();
        }

        public void RemoveConnection(ICFCRoutingConnection connection)
        {
            _connections.RemoveAll(c => c.ConnectionId == connection.ConnectionId);
        }

        public void Clear()
        {
            _connections.Clear();
        }

        public void ClearBut(long[] connectionIds)
        {
            // Keeps only the paths whose id is in the array; an empty array removes them all.
            _connections.RemoveAll(c => Array.IndexOf(connectionIds, c.ConnectionId) < 0);
        }

        public void ClearConnectionPoints(IEnumerable<ICFCRoutingConnection> connections)
        {
            foreach (CFCRoutingConnection path in PathsOf(connections))
                path.Points.Clear();
        }

        public void AddPoint(ICFCRoutingConnection connection, Point point, PointFlags flags, bool bJoint, bool bControlpoint)
        {
            GetOrAdd(connection).Points.Add(new CFCPoint(point, flags, bJoint, bControlpoint));
        }

        public void InsertPoint(IEnumerable<ICFCRoutingConnection> connections, ICFCPoint pointBefore, ICFCPoint newPoint)
        {
            foreach (CFCRoutingConnection path in PathsOf(connections))
            {
                int index = IndexOf(path, pointBefore);
                // A pointBefore that is null or not on the path gives index -1, so the new point
                // goes to the start at position 0. A new CFCPoint is stored, not the passed point.
                path.Points.Insert(index + 1, new CFCPoint(newPoint.ToPoint(), newPoint.Flags, newPoint.IsJoint, newPoint.IsControlpoint));
            }
        }

        public void RemovePoint(IEnumerable<ICFCRoutingConnection> connections, ICFCPoint point)
        {
            foreach (CFCRoutingConnection path in PathsOf(connections))
            {
                int index = IndexOf(path, point);
                if (index >= 0)
                    path.Points.RemoveAt(index);
            }
        }

        public void ReplacePoint(IEnumerable<ICFCRoutingConnection> connections, ICFCPoint oldPoint, ICFCPoint newPoint)
        {
            foreach (ICFCRoutingConnection connection in connections)
            {
                CFCRoutingConnection path = GetOrAdd(connection);
                int index = IndexOf(path, oldPoint);
                CFCPoint point = new CFCPoint(newPoint.ToPoint(), newPoint.Flags, newPoint.IsJoint, newPoint.IsControlpoint);
                // A matching point is overwritten in place; with no match the point is appended,
                // which is what happens on a path GetOrAdd has just created.
                if (index >= 0)
                    path.Points[index] = point;
                else
                    path.Points.Add(point);
            }
        }

        public ICFCPoint GetPointBefore(ICFCPoint point)
        {
            foreach (CFCRoutingConnection path in _connections)
            {
                int index = IndexOf(path, point);
                // Index 0 is the first point of its path and has no predecessor there, so the
                // search moves on to the next path.
                if (index > 0)
                    return path.Points[index - 1];
            }
            return null;
        }

        public ICFCPoint GetPointAfter(ICFCPoint point)
        {
            foreach (CFCRoutingConnection path in _connections)
            {
                int index = IndexOf(path, point);
                // The last point of a path has no successor there, so the search moves on to later
                // paths.
                if (index >= 0 && index < path.Points.Count - 1)
                    return path.Points[index + 1];
            }
            return null;
        }

        public void CreateControlpoint(ICFCRoutingConnection connection, Point pointGrid)
        {
            SetControlpoint(connection, pointGrid, true);
        }

        public void RemoveControlpoint(ICFCRoutingConnection connection, Point pointGrid)
        {
            SetControlpoint(connection, pointGrid, false);
        }

        private void SetControlpoint(ICFCRoutingConnection connection, Point pointGrid, bool bControlpoint)
        {
            CFCRoutingConnection path = Get(connection.ConnectionId);
            // Only the first point at that position is marked; a connection without a path is
            // ignored.
            CFCPoint point = path?.Points.FirstOrDefault(p => p.X == pointGrid.X && p.Y == pointGrid.Y);
            if (point != null)
                point.IsControlpoint = bControlpoint;
        }

        public IEnumerable<ICFCPoint> GetControlpoints()
        {
            // Gathered from all paths in order; points at the same position on different paths
            // each appear.
            return _connections.SelectMany(c => c.Points).Where(p => p.IsControlpoint).ToList<ICFCPoint>();
        }

        public void ClearControlpoints()
        {
            foreach (CFCPoint point in _connections.SelectMany(c => c.Points))
                point.IsControlpoint = false;
        }
    }
}
