using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>The routed paths of the connections of a chart.</summary>
    public interface ICFCConnectionPathTable : ICloneable
    {
        /// <summary>The paths on the given page, all paths when the page is null.</summary>
        ICFCRoutingConnection[] GetConnections(long? pageId);

        /// <summary>The points of the path, in order from its source.</summary>
        ICFCPoint[] GetPoints(ICFCRoutingConnection connection);

        void RemoveConnection(ICFCRoutingConnection connection);

        /// <summary>The number of paths.</summary>
        int Count { get; }

        void Clear();

        /// <summary>Appends a point to the path of the connection, which is added when it is new.</summary>
        void AddPoint(ICFCRoutingConnection connection, Point point, PointFlags flags, bool bJoint, bool bControlpoint);

        /// <summary>Inserts the new point after the given point in the paths of the given connections.</summary>
        void InsertPoint(IEnumerable<ICFCRoutingConnection> connections, ICFCPoint pointBefore, ICFCPoint newPoint);

        void RemovePoint(IEnumerable<ICFCRoutingConnection> connections, ICFCPoint point);

        /// <summary>The point before (after) the given point on its path, or null.</summary>
        ICFCPoint GetPointBefore(ICFCPoint point);

        ICFCPoint GetPointAfter(ICFCPoint point);

        /// <summary>Marks the point of the path at the given grid position as a control point.</summary>
        void CreateControlpoint(ICFCRoutingConnection connection, Point pointGrid);

        void RemoveControlpoint(ICFCRoutingConnection connection, Point pointGrid);

        IEnumerable<ICFCPoint> GetControlpoints();

        void ClearControlpoints();

        /// <summary>Replaces the point by the new point in the paths of the given connections.</summary>
        void ReplacePoint(IEnumerable<ICFCRoutingConnection> connections, ICFCPoint oldPoint, ICFCPoint newPoint);
    }
}
