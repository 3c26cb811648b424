/*
 * Moves one straight segment of a CFC connection route sideways, across its own orientation, to a
 * clicked grid position, as a routing action. The constructor works out the signed offset and two
 * shifted copies of the segment's end points. Redo checks the move against the routing table and
 * rewrites the path table through ReplacePoint, InsertPoint and RemovePoint. It also sets _action
 * and handles joints at the old start point. Redo then rebuilds the routing table from the
 * implementation object, walks again every connection that shares a source pin with the moved
 * ones, and recomputes control point and neighbour flags. The helpers read _action and
 * _routingTable, so Redo must set them before calling them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.CFCEditor
{
    #region internal class MoveConnectionLineAction

    /// <summary>
    /// Represents an action to perform a move of a connection line that overlaps other connection lines.
    /// </summary>
    internal class MoveConnectionLineAction : AbstractRoutingAction
    {
        /// <summary>
        /// Modes for joint moving
        /// </summary>
        private enum IntermediateJointMode : byte
        {
            /// <summary>
            /// No joint handling is needed; MovementAffectsJoint keeps this value when its scan
            /// finds neither case below.
            /// </summary>
            None = 0x00,
            /// <summary>
            /// An intermediate cell is already a joint with exactly one foreign connection; Redo
            /// then clears the Joint flag at that cell through MarktIntermediatePointAsJoint with
            /// false.
            /// </summary>
            Joint = 0x01,
            /// <summary>
            /// An intermediate cell is occupied but is not a joint; Redo then sets the Joint flag
            /// there through MarktIntermediatePointAsJoint with true.
            /// </summary>
            JointCandidate = 0x02,
        }
        #region fields

        /// <summary>
        /// Direction of the move, named after the segment's orientation and the sign of _nOffset.
        /// Horizontal actions move a horizontal segment along Y, and vertical actions move a
        /// vertical segment along X. Positive means toward larger coordinates, which
        /// CheckControlpoints treats as bottom for Y and right for X. Until Redo or a Handle method
        /// assigns it, the field holds the default value PositiveOffsetHorizontal.
        /// </summary>
        private enum MovingLineAction
        {
            /// <summary>
            /// Horizontal segment moved toward larger Y; the new points get Top and the neighbours
            /// before and after get Bottom.
            /// </summary>
            PositiveOffsetHorizontal,
            /// <summary>
            /// Vertical segment moved toward smaller X, or not moved at all; the new points get
            /// Right.
            /// </summary>
            NegativeOffsetVertical,
            /// <summary>
            /// Vertical segment moved toward larger X; the new points get Left.
            /// </summary>
            PositiveOffsetVertical,
            /// <summary>
            /// Horizontal segment moved toward smaller Y, or not moved at all; the new points get
            /// Bottom and the neighbours get Top.
            /// </summary>
            NegativeOffsetHorizontal,
        }

        /// <summary>
        /// The segment being moved. Its ExistingConnections are the connections whose paths Redo
        /// rewrites, and Redo can append more connections to that list.
        /// </summary>
        private ICFCLineSegment _lineSegment;
        /// <summary>
        /// Target grid cell; only its Y is used for a horizontal segment and only its X for a
        /// vertical one.
        /// </summary>
        private Point _pointGrid;
        /// <summary>
        /// Grid occupancy used by all checks. Redo replaces it with the table built by
        /// ConnectionRoutingVisitor, so later calls see the state after the move.
        /// </summary>
        private RoutingTable _routingTable;
        /// <summary>
        /// Written in Redo or a Handle method before IsLineMovedOverControlPoint,
        /// MovementAffectsJoint and GetNotAffectedConnections read it.
        /// </summary>
        private MovingLineAction _action;
        /// <summary>
        /// Supplies the host, the pin cells and the pixel-to-grid conversion used when connections
        /// are recreated and walked again.
        /// </summary>
        private GfxEdAdapter _adapter;
        /// <summary>
        /// Shifted copy of the segment's start point, filled in by CreateNewPoints and then given
        /// side, joint and FalseCntrlPt flags in Redo; NewStartpoint returns this same object.
        /// </summary>
        private ICFCPoint _newStartpoint;
        /// <summary>
        /// Shifted copy of the segment's end point, filled in by CreateNewPoints and given its
        /// flags in Redo; NewEndpoint returns this same object.
        /// </summary>
        private ICFCPoint _newEndpoint;
        /// <summary>
        /// Signed distance from the old segment to _pointGrid, across the segment. Only its sign
        /// picks between the positive and negative branches, and zero goes to the negative ones.
        /// </summary>
        private int _nOffset;
        #endregion

        #region ctor

        /// <summary>
        /// Initializes a new instance of the MoveConnectionLineAction class.
        /// </summary>
        public MoveConnectionLineAction(IHost host, ICFCLineSegment lineSegment, ICFCRoutingImplementationObject implementationObject, Point pointGrid, RoutingTable routingTable, GfxEdAdapter adapter)
            : base(host, implementationObject)
        {
            _lineSegment = lineSegment;
            _pointGrid = pointGrid;
            _routingTable = routingTable;
            _adapter = adapter;
            // Both point objects must exist before CreateNewPoints writes their coordinates and
            // flags.
            _newStartpoint = (ICFCPoint)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCPOINT);
            _newEndpoint = (ICFCPoint)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCPOINT);
            // The offset is computed once, here, so the new points are fixed before any Redo.
            // Example: a horizontal segment from (3,5) to (9,5) with _pointGrid (6,8) gives
            // _nOffset 3 and new points (3,8) and (9,8).
            _nOffset = CreateNewPoints();

        }
        #endregion

        #region methods

        /// <summary>
        /// gets the description of the action
        /// </summary>
        public override string Description
        {
            get
            {
                // The action supplies no description text.
                return string.Empty;
            }
        }

        /// <summary>
        /// gets the new start point
        /// </summary>
        public ICFCPoint NewStartpoint
        {
            get
            {
                // Returns the object Redo changes, so flags read here reflect the last Redo.
                return _newStartpoint;
            }
        }

        /// <summary>
        /// gets the new end point
        /// </summary>
        public ICFCPoint NewEndpoint
        {
            get
            {
                // Returns the object Redo changes, including a FalseCntrlPt or Joint flag added
                // there.
                return _newEndpoint;
            }
        }

        /// <summary>
        /// checks if new start and end point does not overlap with existing lines
        /// </summary>
        /// <param name="newStartpoint">new start point</param>
        /// <param name="newEndpoint">new end point</param>
        /// <returns>true if no overlapping with another line, otherwise false</returns>
        private bool CheckExistingConnections(ICFCPoint newStartpoint, ICFCPoint newEndpoint)
        {
            // Decides whether the shifted segment may be placed. If either old end point is a
            // joint, at least one new end point must land on a cell already used by one of the
            // segment's own connections, or the move is refused. After that, the cells along the
            // new line are scanned for a run of another line.
            bool bSLSEndpointsCheck = _lineSegment.StartPoint.IsJoint || _lineSegment.EndPoint.IsJoint;
            // True when any connection id at the new start cell belongs to the segment's
            // ExistingConnections; the next line tests the same for the new end cell.
            bool bIsConnectionOfStartPoint = _routingTable.GetConnectionIds(newStartpoint.X, newStartpoint.Y).Any(p => _lineSegment.ExistingConnections.Any(t => t.ConnectionId == p));
            bool bIsConnectionOfEndPoint = _routingTable.GetConnectionIds(newEndpoint.X, newEndpoint.Y).Any(p => _lineSegment.ExistingConnections.Any(t => t.ConnectionId == p));

            // Example: the old start is a joint and both new cells are empty or hold only foreign
            // ids, so the method returns false before any scan.
            if (bSLSEndpointsCheck && !bIsConnectionOfEndPoint && !bIsConnectionOfStartPoint)
            {
                return false;
            }

            int nMin, nMax;

            // The orientation is that of the old segment. The fixed coordinate comes from
            // newStartpoint, which shares it with newEndpoint because CreateNewPoints shifts both
            // by the same offset.
            switch (_lineSegment.Orientation)
            {
                case Orientation.Vertical:
                    nMin = Math.Min(newStartpoint.Y, newEndpoint.Y);
                    nMax = Math.Max(newStartpoint.Y, newEndpoint.Y);
                    // The loop runs from nMin to nMax - 1, and the check inside skips both of
                    // those. With Y 2 and 7, only cells 3, 4 and 5 are examined, and a difference
                    // of two or less examines none.
                    for (int nGridY = nMin; nGridY < nMax; nGridY++)
                    {
                        // only the points in the y-range between start point and end point and not both points itself
                        if ((nGridY != nMin) && (nGridY != nMax - 1))
                        {
                            // if the point is part of another connection
                            if (_routingTable.GetConnectionIds(newStartpoint.X, nGridY).Any(p => _lineSegment.ExistingConnections.Any(t => t.ConnectionId != p)) && _routingTable.GetPointFlags(new Point(newStartpoint.X, nGridY)).HasFlag(PointFlags.Top | PointFlags.Bottom))
                            {
                                // Both conditions are needed. First, the cell holds an id while
                                // the segment has a connection with a different id. Second, the
                                // cell has both Top and Bottom set, because HasFlag with a
                                // combined value requires every bit. That marks a vertical run
                                // through the cell.
                                return false;
                            }
                        }
                    }
                    break;
                case Orientation.Horizontal:
                    nMin = Math.Min(newStartpoint.X, newEndpoint.X);
                    nMax = Math.Max(newStartpoint.X, newEndpoint.X);
                    // Unlike the vertical case, every cell from nMin to nMax - 1 is checked,
                    // including the first one; with X 4 and 8, cells 4, 5, 6 and 7 are examined.
                    for (int nGridX = nMin; nGridX < nMax; nGridX++)
                    {
                        if (_routingTable.GetConnectionIds(nGridX, newStartpoint.Y).Any(p => _lineSegment.ExistingConnections.Any(t => t.ConnectionId != p)) && _routingTable.GetPointFlags(new Point(nGridX, newStartpoint.Y)).HasFlag(PointFlags.Left | PointFlags.Right))
                        {
                            // A cell with both Left and Right set carries a horizontal run, which
                            // the moved horizontal segment would overlap.
                            return false;
                        }
                    }
                    break;
            }
	        // No blocking cell was found along the new line.
	        return true;
        }

        /// <summary>
        /// Is the touched point is a control point
        /// </summary>
        /// <param name="point">the touched point</param>
        /// <returns>true - if the control point was touched; false - otherwise</returns>
        private bool IsLineMovedOverControlPoint(Point point)
        {
            // Counts the connection ids leaving the given cell on each of its four sides. It
            // reports whether _action heads toward a side that is already occupied. _action must
            // already be set, and the Handle methods set it just before Redo calls this.
            int nMoveOverTop = _routingTable.GetTopConnectionIds(point.X, point.Y).Count();
            int nMoveOverBottom = _routingTable.GetBottomConnectionIds(point.X, point.Y).Count();
            int nMoveOverLeft = _routingTable.GetLeftConnectionIds(point.X, point.Y).Count();
            int nMoveOverRight = _routingTable.GetRightConnectionIds(point.X, point.Y).Count();

            // NegativeOffsetHorizontal heads toward smaller Y, the top side. Example: a control
            // point with one connection leaving upward makes a move up return true, and Redo
            // stops.
            if (_action == MovingLineAction.NegativeOffsetHorizontal && nMoveOverTop > 0)
            {
                return true;
            }
            else if (_action == MovingLineAction.PositiveOffsetHorizontal && nMoveOverBottom > 0)
            {
                // The other cases mirror this: toward larger Y checks the bottom side, toward
                // smaller X the left side, and toward larger X the right side.
                return true;
            }
            else if (_action == MovingLineAction.NegativeOffsetVertical && nMoveOverLeft > 0)
            {
                return true;
            }
            else if (_action == MovingLineAction.PositiveOffsetVertical && nMoveOverRight > 0)
            {
                return true;
            }
            // Zero counts, or a free side in the direction of the move, let the move go on.
            return false;
        }
        
        /// <summary>
        /// class internal methode Redo to handle move of connection line
        /// </summary>
        /// <returns>null</returns>
        public override object Redo()
        {
            // Every path through Redo returns null, and a refused move shows only as an early
            // return that skips the routing table rebuild at the end. bCreateNewPointsVert selects
            // the general path rewrite, and bBottom marks that both end points are control points.
            // bInsertOldStartPoint and bCreateNewPointsLeft record when the old start point is
            // written back or inserted again. startPointNotAffected collects the connections at
            // the old start that keep their routing.
            bool bCreateNewPointsVert = false;
            bool bCreateNewPointsLeft = false;
            bool bBottom = false;
            bool bInsertOldStartPoint = false;
            LList<long> startPointNotAffected = new LList<long>();

            // Without an implementation object there is nothing to rewrite.
            if (_impl != null)
            {
                // Both ends are control points: nothing is changed here, and the shared code below
                // adds the new points next to the unchanged old ones.
                if (_lineSegment.EndPoint.IsControlpoint && _lineSegment.StartPoint.IsControlpoint)
                {
                    if (!CheckExistingConnections(_newStartpoint, _newEndpoint))
                    {
                        return null;
                    }
                    bBottom = true;
                    bCreateNewPointsVert = true;
                }
                else if (_lineSegment.StartPoint.IsControlpoint)
                {
                    if (!CheckExistingConnections(_newStartpoint, _newEndpoint))
                    {
                        return null;
                    }
                    // Sets the new start point's side flag and _action from the sign of the
                    // offset, before IsLineMovedOverControlPoint reads _action.
                    HandleStartpointIfControlpoint(_newStartpoint);
                    // If the old start cell already has a connection on the side the move heads
                    // toward, the move is dropped.
                    if (IsLineMovedOverControlPoint(_lineSegment.StartPoint.ToPoint()))
                    {
                        return null;
                    }
                    // Replacing a point with itself writes its current flags back into the paths.
                    // Then the new start is inserted relative to the old start, and the old end is
                    // replaced by the new end, so the old start control point stays in the path.
                    _impl.RoutingPaths.ReplacePoint(_lineSegment.ExistingConnections, _lineSegment.StartPoint, _lineSegment.StartPoint);
                    _impl.RoutingPaths.InsertPoint(_lineSegment.ExistingConnections, _lineSegment.StartPoint, _newStartpoint);
                    _impl.RoutingPaths.ReplacePoint(_lineSegment.ExistingConnections, _lineSegment.EndPoint, _newEndpoint);
                }
                else if (_lineSegment.EndPoint.IsControlpoint)
                {
                    if (!CheckExistingConnections(_newStartpoint, _newEndpoint))
                    {
                        return null;
                    }
                    // Mirror of the start case: the old end control point stays, the old start is
                    // replaced by the new start, and the new end is inserted relative to the new
                    // start.
                    HandleEndpointIfControlpoint(_newEndpoint);
                    if (IsLineMovedOverControlPoint(_lineSegment.EndPoint.ToPoint()))
                    {
                        return null;
                    }
                    _impl.RoutingPaths.ReplacePoint(_lineSegment.ExistingConnections, _lineSegment.EndPoint, _lineSegment.EndPoint);
                    _impl.RoutingPaths.ReplacePoint(_lineSegment.ExistingConnections, _lineSegment.StartPoint, _newStartpoint);
                    _impl.RoutingPaths.InsertPoint(_lineSegment.ExistingConnections, _newStartpoint, _newEndpoint);
                }
                else
                {
                    if (!CheckExistingConnections(_newStartpoint, _newEndpoint))
                    {
                        return null;
                    }
                    // Neither end is a control point: the general rewrite below replaces both end
                    // points.
                    bCreateNewPointsVert = true;
                }
                // The segment's neighbours on its path, read before the path table is changed
                // below.
                ICFCPoint pointBefore = _impl.RoutingPaths.GetPointBefore(_lineSegment.StartPoint);
                ICFCPoint pointAfter = _impl.RoutingPaths.GetPointAfter(_lineSegment.EndPoint);

                if (bCreateNewPointsVert)
                {
                    // The segment needs a point on each side; without one of them the move is
                    // refused.
                    if (pointBefore == null || pointAfter == null)
                    {
                        return null;
                    }
                    // The new points may not land on the cell where a connection starts or ends.
                    if (_routingTable.IsStartOrEndpoint(_newStartpoint.ToPoint()) || _routingTable.IsStartOrEndpoint(_newEndpoint.ToPoint()))
                    {
                        return null;
                    }
                    // When both neighbours are control points and the new points land exactly on
                    // them, the old start and end points are removed from the segment's
                    // connections.
                    if (pointBefore.IsControlpoint && pointAfter.IsControlpoint && _newStartpoint.X == pointBefore.X && _newStartpoint.Y == pointBefore.Y &&
                        _newEndpoint.X == pointAfter.X && _newEndpoint.Y == pointAfter.Y)
                    {
                        _impl.RoutingPaths.RemovePoint(_lineSegment.ExistingConnections, _lineSegment.StartPoint);
                        _impl.RoutingPaths.RemovePoint(_lineSegment.ExistingConnections, _lineSegment.EndPoint);
                    }

                    switch (_lineSegment.Orientation)
                    {
                        case Orientation.Horizontal:
                            {
                                // Both flags must be present at both new cells, meaning horizontal
                                // runs already pass through each of them; the move is then
                                // refused.
                                if (_routingTable.GetPointFlags(_newStartpoint.ToPoint()).HasFlag(PointFlags.Left | PointFlags.Right) &&
                                    _routingTable.GetPointFlags(_newEndpoint.ToPoint()).HasFlag(PointFlags.Left | PointFlags.Right))
                                {
                                    return null;
                                }
                                // With two control points, the move is refused if an old point is
                                // already flagged on the side the move heads toward: Bottom for a
                                // move toward larger Y, Top for a move toward smaller Y.
                                if (bBottom)
                                {
                                    if (_nOffset > 0)
                                    {
                                        if (_lineSegment.StartPoint.Flags.HasFlag(PointFlags.Bottom) || _lineSegment.EndPoint.Flags.HasFlag(PointFlags.Bottom))
                                        {
                                            return null;
                                        }
                                    }
                                    else
                                    {
                                        if (_lineSegment.StartPoint.Flags.HasFlag(PointFlags.Top) || _lineSegment.EndPoint.Flags.HasFlag(PointFlags.Top))
                                        {
                                            return null;
                                        }
                                    }
                                }

                                // Toward larger Y the new points are reached from above, so they
                                // get Top and the neighbours get Bottom.
                                if (_nOffset > 0)
                                {
                                    _newStartpoint.Flags |= PointFlags.Top;
                                    _newEndpoint.Flags |= PointFlags.Top;
                                    // Refuses a move that would carry the start past a
                                    // control-point neighbour. Example: a neighbour at Y 6, an old
                                    // start at Y 4 and a new start at Y 8; the next check does the
                                    // same for the end.
                                    if (pointBefore.IsControlpoint && _newStartpoint.Y > pointBefore.Y && _lineSegment.StartPoint.Y < pointBefore.Y)
                                    {
                                        return null;
                                    }
                                    if (pointAfter.IsControlpoint && _newEndpoint.Y > pointAfter.Y && _lineSegment.EndPoint.Y < pointAfter.Y)
                                    {
                                        return null;
                                    }
                                    if (pointBefore != null)
                                    {
                                        pointBefore.Flags |= PointFlags.Bottom;
                                    }
                                    if (pointAfter != null)
                                    {
                                        pointAfter.Flags |= PointFlags.Bottom;
                                    }
                                    // Recorded for MovementAffectsJoint and
                                    // GetNotAffectedConnections, which run later in this method.
                                    _action = MovingLineAction.PositiveOffsetHorizontal;
                                }
                                else
                                {
                                    // Toward smaller Y, or no move, the new points get Bottom and
                                    // the neighbours get Top.
                                    _newStartpoint.Flags |= PointFlags.Bottom;
                                    _newEndpoint.Flags |= PointFlags.Bottom;
                                    // Where the routing table marks a new cell FalseCntrlPt, the
                                    // matching old point is removed from the paths. These removals
                                    // come before the crossing checks below, which can still
                                    // refuse the move.
                                    if (_routingTable.GetPointFlags(_newStartpoint.ToPoint()).HasFlag(PointFlags.FalseCntrlPt))
                                    {
                                        _impl.RoutingPaths.RemovePoint(_lineSegment.ExistingConnections, _lineSegment.StartPoint);
                                    }
                                    if (_routingTable.GetPointFlags(_newEndpoint.ToPoint()).HasFlag(PointFlags.FalseCntrlPt))
                                    {
                                        _impl.RoutingPaths.RemovePoint(_lineSegment.ExistingConnections, _lineSegment.EndPoint);
                                    }
                                    // Mirror of the crossing check above. Example: a neighbour at
                                    // Y 4, an old start at Y 6 and a new start at Y 2.
                                    if (pointBefore.IsControlpoint && _newStartpoint.Y < pointBefore.Y && _lineSegment.StartPoint.Y > pointBefore.Y)
                                    {
                                        return null;
                                    }
                                    if (pointAfter.IsControlpoint && _newEndpoint.Y < pointAfter.Y && _lineSegment.EndPoint.Y > pointAfter.Y)
                                    {
                                        return null;
                                    }
                                    if (pointBefore != null)
                                    {
                                        pointBefore.Flags |= PointFlags.Top;
                                    }
                                    if (pointAfter != null)
                                    {
                                        pointAfter.Flags |= PointFlags.Top;
                                    }
                                    _action = MovingLineAction.NegativeOffsetHorizontal;
                                }
                                break;
                            }
                        case Orientation.Vertical:
                            {
                                // Vertical form of the two-control-point check: a Right flag
                                // blocks a move toward larger X, and a Left flag blocks a move
                                // toward smaller X.
                                if (bBottom)
                                {
                                    if (_nOffset > 0)
                                    {
                                        if (_lineSegment.StartPoint.Flags.HasFlag(PointFlags.Right) || _lineSegment.EndPoint.Flags.HasFlag(PointFlags.Right))
                                        {
                                            return null;
                                        }
                                    }
                                    else
                                    {
                                        if (_lineSegment.StartPoint.Flags.HasFlag(PointFlags.Left) || _lineSegment.EndPoint.Flags.HasFlag(PointFlags.Left))
                                        {
                                            return null;
                                        }
                                    }
                                }

                                // Toward larger X the new points are reached from the left and get
                                // Left; unlike the horizontal case, the neighbours' flags stay as
                                // they are.
                                if (_nOffset > 0)
                                {
                                    _newStartpoint.Flags |= PointFlags.Left;
                                    _newEndpoint.Flags |= PointFlags.Left;
                                    // Refuses a move that crosses a control-point neighbour along
                                    // X. Example: a neighbour at X 5, an old start at X 3 and a
                                    // new start at X 7.
                                    if (pointBefore.IsControlpoint && _newStartpoint.X > pointBefore.X && _lineSegment.StartPoint.X < pointBefore.X)
                                    {
                                        return null;
                                    }
                                    if (pointAfter.IsControlpoint && _newEndpoint.X > pointAfter.X && _lineSegment.EndPoint.X < pointAfter.X)
                                    {
                                        return null;
                                    }
                                    _action = MovingLineAction.PositiveOffsetVertical;

                                }
                                else
                                {
                                    // Toward smaller X, or no move, the new points get Right.
                                    _newStartpoint.Flags |= PointFlags.Right;
                                    _newEndpoint.Flags |= PointFlags.Right;
                                    if (pointBefore.IsControlpoint && _newStartpoint.X < pointBefore.X && _lineSegment.StartPoint.X > pointBefore.X)
                                    {
                                        return null;
                                    }
                                    if (pointAfter.IsControlpoint && _newEndpoint.X < pointAfter.X && _lineSegment.EndPoint.X > pointAfter.X)
                                    {
                                        return null;
                                    }
                                    _action = MovingLineAction.NegativeOffsetVertical;

                                }
                                break;
                            }
                    }
                    // Both ends are control points: the old points stay, the new start is inserted
                    // relative to the old start, and the new end is inserted relative to the new
                    // start.
                    if (bBottom)
                    {
                        _impl.RoutingPaths.InsertPoint(_lineSegment.ExistingConnections, _lineSegment.StartPoint, _newStartpoint);
                        _impl.RoutingPaths.InsertPoint(_lineSegment.ExistingConnections, _newStartpoint, _newEndpoint);
                    }
                    else
                    { 
                        // General case: the new end gets the Joint flag when its cell is already a
                        // joint in the routing table.
                        if(_routingTable.IsJoint(_newEndpoint.X, _newEndpoint.Y))
                        {
                            _newEndpoint.Flags = _newEndpoint.Flags | PointFlags.Joint;
                        }
                        ICFCPoint insertPoint = null;

                        // A new start that lands on a control-point neighbour is flagged
                        // FalseCntrlPt; the end gets the same handling further below.
                        if (pointBefore != null)
                        {
                            if (pointBefore.IsControlpoint)
                            {
                                if(pointBefore.ToPoint() == _newStartpoint.ToPoint())
                                {
                                    _newStartpoint.Flags |= PointFlags.FalseCntrlPt;
                                }
                            }
                        }
                        // MovementAffectsJoint reads _action, which the orientation switch above
                        // has just set.
                        IntermediateJointMode mode = IntermediateJointMode.None;
                        Point ptJointOrCandiate = Point.Empty;
                        if (MovementAffectsJoint(out mode, out ptJointOrCandiate))
                        {
                            bool bReplaceNewStartpoint = false;
                            // insertPoint is taken from the old start point and gets its flags
                            // from the routing table. It can later be inserted relative to
                            // pointBefore, keeping a point at the old position.
                            insertPoint = _lineSegment.StartPoint;
                            insertPoint.Flags = _routingTable.GetPointFlags(insertPoint.ToPoint());
                            switch (_lineSegment.Orientation)
                            {
                                case Orientation.Vertical:
                                    {
                                        // Cells above or below the old start and to its right,
                                        // depending on the segment's direction, give the
                                        // connections that keep their routing at the old start.
                                        startPointNotAffected = (LList<long>)GetNotAffectedConnections();

                                        // More than two connections meet at the old start, and its
                                        // cell lacks at least one of the four side flags, since
                                        // HasFlag needs all four. The old start then loses Joint
                                        // and is written back for the unaffected connections.
                                        if (_routingTable.GetConnectionIds(_lineSegment.StartPoint.X, _lineSegment.StartPoint.Y).Count() > 2 &&
                                            !_routingTable.GetPointFlags(_lineSegment.StartPoint.ToPoint()).HasFlag(PointFlags.Left | PointFlags.Top | PointFlags.Right | PointFlags.Bottom))

                                        {
                                            _lineSegment.StartPoint.Flags &= ~PointFlags.Joint;
                                            bInsertOldStartPoint = true;
                                        }
                                        else if (_routingTable.GetConnectionIds(_lineSegment.StartPoint.X, _lineSegment.StartPoint.Y).Count() == 2)
                                        {
                                            // With exactly two connections, the old start is
                                            // written back in three cases: the cell opposite the
                                            // move is empty (X + 1 for a move left, X - 1 for a
                                            // move right), or both Left and Right are set on it.
                                            if (_nOffset < 0 && !_routingTable.GetConnectionIds(_lineSegment.StartPoint.X + 1, _lineSegment.StartPoint.Y).Any() ||
                                                (_nOffset > 0 && !_routingTable.GetConnectionIds(_lineSegment.StartPoint.X - 1, _lineSegment.StartPoint.Y).Any()) ||
                                                _lineSegment.StartPoint.Flags.HasFlag(PointFlags.Left | PointFlags.Right))
                                            {
                                                _lineSegment.StartPoint.Flags &= ~PointFlags.Joint;
                                                bInsertOldStartPoint = true;
                                            }
                                        }
                                        else if (_routingTable.GetConnectionIds(_newStartpoint.X, _newStartpoint.Y).Any())
                                        {
                                            // With fewer than two connections at the old start and
                                            // an occupied new start cell, the new start is written
                                            // back for the unaffected connections in the loop
                                            // below.
                                            bReplaceNewStartpoint = true;
                                        }
                                        break;
                                    }
                                case Orientation.Horizontal:
                                    {
                                        // For a horizontal segment the old start always loses
                                        // Right, through both insertPoint and the segment's start
                                        // point, and is marked for writing back.
                                        bool bTop = false;
                                        insertPoint.Flags &= ~PointFlags.Right;
                                        _lineSegment.StartPoint.Flags &= ~PointFlags.Right;
                                        bInsertOldStartPoint = true;

                                        startPointNotAffected = (LList<long>)GetNotAffectedConnections();
                                        switch (_action)
                                        {
                                            // insertPoint gets the side facing the move: Bottom
                                            // toward larger Y, Top toward smaller Y. bTop records
                                            // whether the cell on that side of the old start is
                                            // occupied.
                                            case MovingLineAction.PositiveOffsetHorizontal:
                                                insertPoint.Flags |= PointFlags.Bottom;
                                                bTop = _routingTable.GetConnectionIds(_lineSegment.StartPoint.X, _lineSegment.StartPoint.Y + 1).Any();
                                                break;
                                            case MovingLineAction.NegativeOffsetHorizontal:
                                                insertPoint.Flags |= PointFlags.Top;
                                                bTop = _routingTable.GetConnectionIds(_lineSegment.StartPoint.X, _lineSegment.StartPoint.Y - 1).Any();
                                                break;
                                        }
                                        // An occupied cell on that side, together with exactly two
                                        // connections at the old start, clears the old start's
                                        // Joint flag.
                                        if (bTop && _routingTable.GetConnectionIds(_lineSegment.StartPoint.X, _lineSegment.StartPoint.Y).Count() == 2)
                                        {
                                            _lineSegment.StartPoint.Flags &= ~PointFlags.Joint;
                                            bInsertOldStartPoint = true;
                                        }
                                        break;
                                    }
                            }
                            // Together with the check after the loop, which reads the same
                            // unchanged table, the new start's Joint flag ends up set exactly when
                            // its cell holds a connection.
                            if (_routingTable.GetConnectionIds(_newStartpoint.X, _newStartpoint.Y).Any())
                            {
                                _newStartpoint.Flags |= PointFlags.Joint;
                            }
                            // Every connection through the old start is sorted into one of two
                            // groups. Unaffected ones get their old or new start written back as
                            // flagged above. The rest are appended to the segment's connections so
                            // the ReplacePoint below moves them too, which happens only when
                            // ExistingConnections is an IList.
                            IEnumerable<long> segPoints = _routingTable.GetConnectionIds(_lineSegment.StartPoint.X, _lineSegment.StartPoint.Y);
                            foreach (long id in segPoints)
                            {
                                ICFCRoutingConnection connection = null;
                                // The path table's own connection object is used first; one is
                                // created from the id when the table is not an
                                // ICFCConnectionPathTable3 or has none for that id.
                                if (_impl.RoutingPaths is ICFCConnectionPathTable3)
                                {
                                    connection = ((ICFCConnectionPathTable3)_impl.RoutingPaths).GetConnection(id);
                                }
                                if (connection == null)
                                {
                                    connection = Common.CreateCFCRoutingConnection(id, _adapter.Host);
                                }
                                if (startPointNotAffected.Contains(id))
                                {
                                    if (bInsertOldStartPoint)
                                    {
                                        // Replacing the old start with itself stores its updated
                                        // flags for this one connection only.
                                        _impl.RoutingPaths.ReplacePoint(new LList<ICFCRoutingConnection> { connection }, _lineSegment.StartPoint, _lineSegment.StartPoint);
                                    }
                                    if (bReplaceNewStartpoint)
                                    {
                                        _impl.RoutingPaths.ReplacePoint(new LList<ICFCRoutingConnection> { connection }, _newStartpoint, _newStartpoint);
                                    }
                                }
                                else if (!_lineSegment.ExistingConnections.Contains(connection) && _lineSegment.ExistingConnections is IList<ICFCRoutingConnection>)
                                {
                                    (_lineSegment.ExistingConnections as IList<ICFCRoutingConnection>).Add(connection);
                                }
                            }
                            if (!_routingTable.GetConnectionIds(_newStartpoint.X, _newStartpoint.Y).Any())
                            {
                                _newStartpoint.Flags &= ~PointFlags.Joint;
                            }
                            // Joint mode clears the Joint flag at the found cell and
                            // JointCandidate sets it. At most one mode bit is set, because the
                            // scan stops at its first hit.
                            if (mode != IntermediateJointMode.None)
                            {
                                if (mode.HasFlag(IntermediateJointMode.Joint))
                                {
                                    MarktIntermediatePointAsJoint(ptJointOrCandiate, false);
                                }
                                if (mode.HasFlag(IntermediateJointMode.JointCandidate))
                                {
                                    MarktIntermediatePointAsJoint(ptJointOrCandiate, true);
                                }
                            }
                        }
                        // Read before the start point is replaced and the inserts relative to
                        // pointBefore are made.
                        bool bPointBeforeIsJoint = pointBefore.IsJoint;
                        // The old start is replaced by the new start on all of the segment's
                        // connections, including any appended above.
                        _impl.RoutingPaths.ReplacePoint(_lineSegment.ExistingConnections, _lineSegment.StartPoint, _newStartpoint);
                        // A horizontal segment whose old start cell is still a joint, with a
                        // neighbour in another column, gets insertPoint inserted relative to
                        // pointBefore, and bCreateNewPointsLeft is set.
                        if (insertPoint != null && _lineSegment.Orientation == Orientation.Horizontal &&
                            _routingTable.IsJoint(_lineSegment.StartPoint.X, _lineSegment.StartPoint.Y) && pointBefore.X != _lineSegment.StartPoint.X)
                        {
                            _impl.RoutingPaths.InsertPoint(_lineSegment.ExistingConnections, pointBefore, insertPoint);
                            bCreateNewPointsLeft = true;
                        }
                        else if (insertPoint != null && _lineSegment.Orientation == Orientation.Vertical &&
                                _routingTable.IsJoint(_lineSegment.StartPoint.X, _lineSegment.StartPoint.Y))
                        {
                            // Counts the connections at the old start that are not the segment's
                            // own. insertPoint is inserted again only if some exist, the neighbour
                            // was a joint and it does not coincide with the new start. That holds
                            // for any move toward larger X, and toward smaller X only if a
                            // connection leaves the old start to the right.
                            int nCountDummyPoints = _routingTable.GetConnectionIds(_lineSegment.StartPoint.X, _lineSegment.StartPoint.Y).Except(_lineSegment.ExistingConnections.Select(p => p.ConnectionId)).Count();
                            if (nCountDummyPoints > 0)
                            {
                                if (bPointBeforeIsJoint && pointBefore.ToPoint() != _newStartpoint.ToPoint())
                                {
                                    if (_nOffset > 0)
                                    {
                                        _impl.RoutingPaths.InsertPoint(_lineSegment.ExistingConnections, pointBefore, insertPoint);
                                        bCreateNewPointsLeft = true;
                                    }
                                    else if (_routingTable.GetRightConnectionIds(_lineSegment.StartPoint.X, _lineSegment.StartPoint.Y).Any())
                                    {
                                        _impl.RoutingPaths.InsertPoint(_lineSegment.ExistingConnections, pointBefore, insertPoint);
                                        bCreateNewPointsLeft = true;
                                    }
                                }                                
                            }
                        }
                        // A new end that lands on a control-point neighbour gets FalseCntrlPt
                        // before it replaces the old end on the segment's connections.
                        if (pointAfter != null && pointAfter.IsControlpoint && pointAfter.ToPoint() == _newEndpoint.ToPoint())
						{
							_newEndpoint.Flags |= PointFlags.FalseCntrlPt;
						}
						_impl.RoutingPaths.ReplacePoint(_lineSegment.ExistingConnections, _lineSegment.EndPoint, _newEndpoint);
				    }
                }
                {   // variable scoping block
                    // Rebuilds the routing table from the implementation object and the updated
                    // path table; every check that follows uses this new table, which also
                    // replaces the field.
                    ConnectionRoutingVisitor visRouting = new ConnectionRoutingVisitor(_adapter, null);
                    _impl.Accept(visRouting);
                    _routingTable = visRouting.RoutingTable;
                    _routingTable.InitFromPathTable(null, _impl.RoutingPaths, true);
                    // When CheckPointFlags on the old start reports true, the old start is written
                    // back for each unaffected connection that still passes through it, and for
                    // the segment's connections if insertPoint was inserted.
                    if (_routingTable.CheckPointFlags(_lineSegment.StartPoint))
                    {
                        foreach (long id in startPointNotAffected)
                        {
                            if (_routingTable.GetConnectionIds(_lineSegment.StartPoint.X, _lineSegment.StartPoint.Y).Contains(id))
                            {
                                ICFCRoutingConnection connection = Common.CreateCFCRoutingConnection(id, _adapter.Host);
                                _impl.RoutingPaths.ReplacePoint(new LList<ICFCRoutingConnection> { connection }, _lineSegment.StartPoint, _lineSegment.StartPoint);
                            }
                        }
                        if (bCreateNewPointsLeft)
                        {
                            _impl.RoutingPaths.ReplacePoint(_lineSegment.ExistingConnections, _lineSegment.StartPoint, _lineSegment.StartPoint);
                        }
                    }
                    // Likewise, the new start is written back for each of the segment's
                    // connections in turn when its flag check reports true.
                    if (_routingTable.CheckPointFlags(_newStartpoint))
                    {
                        foreach (ICFCRoutingConnection connection in _lineSegment.ExistingConnections)
                        {
                            _impl.RoutingPaths.ReplacePoint(new LList<ICFCRoutingConnection> { connection }, _newStartpoint, _newStartpoint);
                        }
                    }
                    // The table is initialised again after RecreatePathPoints and
                    // CheckControlpoints, so the final flag checks on the moved points and their
                    // neighbours see the rewritten paths.
                    RecreatePathPoints();
                    CheckControlpoints();
                    _routingTable.InitFromPathTable(null, _impl.RoutingPaths, true);
                    _routingTable.CheckPointFlags(_newStartpoint);
                    _routingTable.CheckPointFlags(_newEndpoint);

                    if (pointBefore != null)
                    {
                        _routingTable.CheckPointFlags(pointBefore);
                    }
                    if (pointAfter != null)
			        {
				        _routingTable.CheckPointFlags(pointAfter);
                    }
                }   // variable scoping block
            }
            return null;
        }

        /// <summary>
        /// gets the indizes of connections not be modified for the given parameters
        /// </summary>
        /// <returns>list of indizes</returns>
        private IList<long> GetNotAffectedConnections()
        {
            // Collects the ids of connections in cells next to the old start point, based on
            // _action. Ids are appended without removing duplicates. Redo casts the result back to
            // LList<long>, which works because this method builds one.
            LList<long> list = new LList<long>();
            switch (_action)
            {
                case MovingLineAction.NegativeOffsetVertical:
                case MovingLineAction.PositiveOffsetVertical:
                    {
                        // For a vertical move, a segment running from its start toward larger Y
                        // adds the cell above the start and the cell to its right. One running
                        // toward smaller Y adds the cell below and the cell to the right. Example:
                        // start (4,3), end (4,9) gives cells (4,2) and (5,3); equal Y adds
                        // nothing.
                        if (_lineSegment.EndPoint.Y > _lineSegment.StartPoint.Y)
                        {
                            list.AddRange(_routingTable.GetConnectionIds(_lineSegment.StartPoint.X, _lineSegment.StartPoint.Y - 1));
                            list.AddRange(_routingTable.GetConnectionIds(_lineSegment.StartPoint.X + 1, _lineSegment.StartPoint.Y));
                        }
                        else if (_lineSegment.EndPoint.Y < _lineSegment.StartPoint.Y)
                        {
                            list.AddRange(_routingTable.GetConnectionIds(_lineSegment.StartPoint.X, _lineSegment.StartPoint.Y + 1));
                            list.AddRange(_routingTable.GetConnectionIds(_lineSegment.StartPoint.X + 1, _lineSegment.StartPoint.Y));
                        }
                        break;
                    }
                case MovingLineAction.PositiveOffsetHorizontal:
                case MovingLineAction.NegativeOffsetHorizontal:
                    {
                        // For a horizontal move, the cells directly above and below the old start
                        // are added.
                        list.AddRange(_routingTable.GetConnectionIds(_lineSegment.StartPoint.X, _lineSegment.StartPoint.Y + 1));
                        list.AddRange(_routingTable.GetConnectionIds(_lineSegment.StartPoint.X, _lineSegment.StartPoint.Y - 1));
                        break;
                    }
            }
            return list;
        }

        /// <summary>
        /// recreates all path points of the affected connections
        /// </summary>
        private void RecreatePathPoints()
        {
            // Rebuilds the stored points of each connection that shares a source pin cell with one
            // of the segment's connections, by walking it through the routing table to its
            // destination pin cell. mapOutput maps each such connection to its source grid cell. A
            // connection reached through several segment connections is therefore walked only
            // once.
            LDictionary<ICFCConnection, Point> mapOutput = new LDictionary<ICFCConnection, Point>();
            // The clone is taken first, so an exception during the rebuild puts back the whole
            // path table.
            ICFCConnectionPathTable cfcRoutingPathsClone = _impl.RoutingPaths.Clone() as ICFCConnectionPathTable;
            try
            {
                foreach (ICFCRoutingConnection conn in _lineSegment.ExistingConnections)
                {
                    ICFCConnection connection = _impl.Find(conn.ConnectionId) as ICFCConnection;
                    if (connection == null)
                    {
                        continue;
                    }
                    // Connections whose source pin has no cell on the adapter are skipped.
                    GfxCell cell = _adapter.GetCellForItem(connection.SourcePinId);
                    if (cell == null)
                    {
                        continue;
                    }

                    Point pointPixel = cell.AbsoluteLocation;
                    Point point = _adapter.PixelToGrid(pointPixel);
                    // Every connection id at the source cell maps to that cell, including
                    // connections outside the moved segment that leave the same pin.
                    IEnumerable<long> nodeIndizes = _routingTable.GetConnectionIds(point.X, point.Y);
                    foreach (long nodeIndex in nodeIndizes)
                    {
                        ICFCConnection con = _impl.Find(nodeIndex) as ICFCConnection;
                        mapOutput[con] = point;
                    }
                }

                foreach (KeyValuePair<ICFCConnection, Point> pair in mapOutput)
                {
                    ICFCRoutingConnection cfcConnection = Common.CreateCFCRoutingConnection(pair.Key.Id, _adapter.Host);
                    // Points are rebuilt only when the table is an ICFCConnectionPathTable3, which
                    // provides ClearConnectionPoints; otherwise the loop changes nothing.
                    if (_impl.RoutingPaths is ICFCConnectionPathTable3)
                    {
                        GfxCell cell = _adapter.GetCellForItem(pair.Key.DestinationPinId);
                        if (cell == null)
                        {
                            continue;
                        }
                        Point point = _adapter.PixelToGrid(cell.AbsoluteLocation);
                        // Walks the connection using the destination cell's index, the source cell
                        // and the destination cell. A null result ends the method, leaving
                        // connections already handled rebuilt and the rest as they were.
                        IEnumerable<Point> segmentPoints = _routingTable.WalkConnection(_routingTable.GetIndex(point.X, point.Y), pair.Value, point, true);
                        if (segmentPoints != null)
                        {
                            ((_impl.RoutingPaths as ICFCConnectionPathTable3)).ClearConnectionPoints(new LList<ICFCRoutingConnection> { cfcConnection });
                        }
                        else
                        {
                            return;
                        }
                        Point prevPoint = pair.Value;
                        // The source cell is added first. Walked cells are kept only where a point
                        // is needed: joints, bends for this connection relative to the previous
                        // cell, control points, and the destination cell.
                        _impl.RoutingPaths.AddPoint(cfcConnection, pair.Value, _routingTable.GetPointFlags(pair.Value), false, false);
                        foreach (Point point2 in segmentPoints)
                        {
                            if (_routingTable.IsJoint(point2.X, point2.Y) ||
                                _routingTable.IsBend(point2.X, point2.Y, _routingTable.GetDirection(prevPoint, point2), pair.Key.Id) ||
                                _routingTable.IsControlpoint(point2.X, point2.Y))
                            {
                                _impl.RoutingPaths.AddPoint(cfcConnection, point2, _routingTable.GetPointFlags(point2), _routingTable.IsJoint(point2.X, point2.Y), false);
                                // The flags of each kept joint, bend or control point are checked
                                // right after it is added.
                                _routingTable.CheckPointFlags(_impl.RoutingPaths.GetPoints(cfcConnection).Last());
                            }
                            else if (point2 == point)
                            {
                                // The destination cell is added as a plain point when it is none
                                // of the kinds above.
                                _impl.RoutingPaths.AddPoint(cfcConnection, point2, _routingTable.GetPointFlags(point2), false, false);
                            }
                            // prevPoint moves on at every walked cell, kept or not, so bend
                            // detection compares neighbouring cells.
                            prevPoint = point2;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // revert changes
                _impl.RoutingPaths = cfcRoutingPathsClone;
            }
        }

        /// <summary>
        /// Determines whether the movement of the connection has effect on a joint or a joint candidate.
        /// </summary>
        /// <param name="mode">flags for jont moving</param>
        /// <param name="ptJointOrCandidate">the joint or the joint candidate</param>
        /// <returns>true: in case of found joint; false otherwise</returns>
        private bool MovementAffectsJoint(out IntermediateJointMode mode, out Point ptJointOrCandidate)
        {
            // Reports whether the move touches a joint. It returns true when the old or new start
            // cell is a joint, or when a scan finds an intermediate joint or joint candidate, and
            // then mode and ptJointOrCandidate describe it. The scan covers the cells between the
            // old and new start positions along the move, on the row or column of the old start.
            bool bRet = false;
            ptJointOrCandidate = Point.Empty;
            mode = IntermediateJointMode.None;

            if (_routingTable.IsJoint(_lineSegment.StartPoint.X, _lineSegment.StartPoint.Y))
            {
                bRet = true;
            }
            if (_routingTable.IsJoint(_newStartpoint.X, _newStartpoint.Y))
            {
                bRet = true;
            }

            // nStart and nEnd order the old and new coordinates so the loop always counts upward;
            // nFixed is the coordinate shared by all scanned cells.
            int nStart = 0, nEnd = 0, nFixed = 0;
            switch (_action)
            {
                case MovingLineAction.PositiveOffsetVertical:
                    nFixed = _lineSegment.StartPoint.Y;
                    nEnd = _newStartpoint.X;
                    nStart = _lineSegment.StartPoint.X;
                    break;
                case MovingLineAction.NegativeOffsetVertical:
                    nFixed = _lineSegment.StartPoint.Y;
                    nStart = _newStartpoint.X;
                    nEnd = _lineSegment.StartPoint.X;
                    break;
                case MovingLineAction.NegativeOffsetHorizontal:
                    nFixed = _lineSegment.StartPoint.X;
                    nStart = _newStartpoint.Y;
                    nEnd = _lineSegment.StartPoint.Y;
                    break;
                case MovingLineAction.PositiveOffsetHorizontal:
                    nFixed = _lineSegment.StartPoint.X;
                    nEnd = _newStartpoint.Y;
                    nStart = _lineSegment.StartPoint.Y;
                    break;
            }
            Point? ptNeighbour = null;
            bool bIsFirstRun = true;
            // Only cells strictly between the two positions are scanned. Example: a move from Y 2
            // to Y 7 scans Y 3 to 6, and a move by a single cell scans nothing.
            for (int nCurrent = nStart + 1; nCurrent < nEnd; nCurrent++)
            {
                Point ptCandidateHorizontal = Point.Empty, ptCandidateVertical = Point.Empty;
                if (_action == MovingLineAction.PositiveOffsetVertical || _action == MovingLineAction.NegativeOffsetVertical)
                {
                    // ptCandidateHorizontal is the current cell and ptCandidateVertical is the
                    // next one along the scan, whatever the orientation.
                    ptCandidateHorizontal = new Point(nCurrent, nFixed);
                    ptCandidateVertical = new Point(nCurrent + 1, nFixed);
                }
                else
                {
                    ptCandidateHorizontal = new Point(nFixed, nCurrent);
                    ptCandidateVertical = new Point(nFixed, nCurrent + 1);
                }

                // At a joint, connectionsOld keeps the ids that are not the segment's own. Exactly
                // one such id gives a Joint hit, for a horizontal segment always and for a
                // vertical one only when moving toward smaller X.
                if (_routingTable.IsJoint(ptCandidateHorizontal.X, ptCandidateHorizontal.Y))
                {
                    IEnumerable<long> connectionsNew = _routingTable.GetConnectionIds(ptCandidateHorizontal.X, ptCandidateHorizontal.Y);

                    IEnumerable<long> connectionsOld = connectionsNew.Except(_lineSegment.ExistingConnections.Select(p => p.ConnectionId));

                    if (_lineSegment.Orientation == Orientation.Vertical && _action == MovingLineAction.NegativeOffsetVertical && connectionsOld.Count() == 1)
                    {
                        mode |= IntermediateJointMode.Joint;
                        ptJointOrCandidate = ptCandidateHorizontal;
                        bRet = true;
                        break;
                    }
                    else if (_lineSegment.Orientation == Orientation.Horizontal && connectionsOld.Count() == 1)
                    {
                        mode |= IntermediateJointMode.Joint;
                        ptJointOrCandidate = ptCandidateHorizontal;
                        bRet = true;
                        break;
                    }
                }
                else if (!ptNeighbour.HasValue && _routingTable.GetConnectionIds(ptCandidateHorizontal.X, ptCandidateHorizontal.Y).Any() && !bIsFirstRun)
                {
                    // An occupied cell that is not a joint becomes the JointCandidate if it comes
                    // after an empty first cell and before any other occupied cell. Example:
                    // scanning Y 3 to 6 with Y 3 empty and Y 4 occupied gives Y 4.
                    mode |= IntermediateJointMode.JointCandidate;
                    ptJointOrCandidate = ptCandidateHorizontal;
                    bRet = true;
                    break;
                }
                else if (ptNeighbour.HasValue && !_routingTable.GetConnectionIds(ptCandidateVertical.X, ptCandidateVertical.Y).Any())
                {
                    // Once an occupied cell has been seen, the current cell becomes the
                    // JointCandidate as soon as the next cell is empty. Example: Y 3 and 4
                    // occupied and Y 5 empty gives Y 4.
                    mode |= IntermediateJointMode.JointCandidate;
                    ptJointOrCandidate = ptCandidateHorizontal;
                    bRet = true;
                    break;
                }
                if (_routingTable.GetConnectionIds(ptCandidateHorizontal.X, ptCandidateHorizontal.Y).Any())
                {
                    // Records that an occupied cell was seen; nothing in the loop resets it.
                    ptNeighbour = ptCandidateHorizontal;
                }
                bIsFirstRun = false;
            }
            // bRet can be true with mode None when only the old or new start cell is a joint.
            return bRet;
        }

        /// <summary>
        /// Mark an intermediate point in routing table as a joint or removes the marking of the point.
        /// </summary>
        /// <param name="ptJointOrCandidate">the joint or the joint candidate</param>
        /// <param name="bMark">true - in case of maeking; false - in case of removing the marking</param>
        private void MarktIntermediatePointAsJoint(Point ptJointOrCandidate, bool bMark)
        {
            // Sets or clears the Joint flag on the stored point at the given cell, for each
            // connection through that cell, and writes it back with ReplacePoint. Point.Empty,
            // which is (0,0), means no cell was found, so nothing happens; a real cell at the grid
            // origin is skipped as well.
            if (ptJointOrCandidate != Point.Empty)
            {
                IEnumerable<long> connections = _routingTable.GetConnectionIds(ptJointOrCandidate.X, ptJointOrCandidate.Y);
                foreach (long id in connections)
                {
                    ICFCRoutingConnection connection = Common.CreateCFCRoutingConnection(id, _adapter.Host);
                    ICFCPoint[] pointArray = _impl.RoutingPaths.GetPoints(connection);
                    if (pointArray != null)
                    {
                        // Only the first stored point at that cell in each connection is changed;
                        // connections with no stored point there stay as they are.
                        ICFCPoint pointJointOrCandiate = pointArray.FirstOrDefault(p => p.X == ptJointOrCandidate.X && p.Y == ptJointOrCandidate.Y);
                        if (pointJointOrCandiate != null)
                        {
                            if (bMark)
                            {
                                pointJointOrCandiate.Flags |= PointFlags.Joint;
                            }
                            else
                            {
                                pointJointOrCandiate.Flags &= ~PointFlags.Joint;
                            }
                            _impl.RoutingPaths.ReplacePoint(new List<ICFCRoutingConnection> { connection }, pointJointOrCandiate, pointJointOrCandiate);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles a control point before its moving (start point).
        /// </summary>
        /// <param name="newStartpoint">the control point</param>
        private void HandleStartpointIfControlpoint(ICFCPoint newStartpoint)
        {
            // Chooses the new start's side flag and sets _action from the sign of _nOffset and the
            // segment orientation, with the same mapping as the general path in Redo; an offset of
            // zero takes the negative branch.
            if (_nOffset > 0)
            {
                switch (_lineSegment.Orientation)
                {
                    case Orientation.Horizontal:
                        // A horizontal segment moved toward larger Y is reached from above, so the
                        // new start gets Top.
                        newStartpoint.Flags |= PointFlags.Top;
                        _action = MovingLineAction.PositiveOffsetHorizontal;
                        break;
                    case Orientation.Vertical:
                        newStartpoint.Flags |= PointFlags.Left;
                        _action = MovingLineAction.PositiveOffsetVertical;
                        break;
                }
            }
            else
            {
                switch (_lineSegment.Orientation)
                {
                    case Orientation.Horizontal:
                        // Toward smaller Y, or no move, the new start is reached from below and
                        // gets Bottom.
                        newStartpoint.Flags |= PointFlags.Bottom;
                        _action = MovingLineAction.NegativeOffsetHorizontal;
                        break;
                    case Orientation.Vertical:
                        newStartpoint.Flags |= PointFlags.Right;
                        _action = MovingLineAction.NegativeOffsetVertical;
                        break;
                }
            }
        }

        /// <summary>
        /// Handles a control point before its moving (end point).
        /// </summary>
        /// <param name="newEndpoint">the control point</param>
        private void HandleEndpointIfControlpoint(ICFCPoint newEndpoint)
        {
            // Same mapping as for the start point, applied to the new end. Redo calls at most one
            // of the two Handle methods, depending on which end alone is a control point.
            if (_nOffset > 0)
            {
                switch (_lineSegment.Orientation)
                {
                    case Orientation.Horizontal:
                        newEndpoint.Flags |= PointFlags.Top;
                        _action = MovingLineAction.PositiveOffsetHorizontal;
                        break;
                    case Orientation.Vertical:
                        newEndpoint.Flags |= PointFlags.Left;
                        _action = MovingLineAction.PositiveOffsetVertical;
                        break;
                }
            }
            else
            {
                switch (_lineSegment.Orientation)
                {
                    case Orientation.Horizontal:
                        newEndpoint.Flags |= PointFlags.Bottom;
                        _action = MovingLineAction.NegativeOffsetHorizontal;
                        break;
                    case Orientation.Vertical:
                        newEndpoint.Flags |= PointFlags.Right;
                        _action = MovingLineAction.NegativeOffsetVertical;
                        break;
                }
            }
        }

        /// <summary>
        /// Checks the control points and adjust it by each other
        /// </summary>
        private void CheckControlpoints()
        {
            // Recomputes the four side flags of each control point in the path table from the
            // current routing table. A side is set exactly when the neighbouring cell on that side
            // has a connection leaving toward the control point.
            IEnumerable<ICFCPoint> controlpoints = _impl.RoutingPaths.GetControlpoints();
            foreach (ICFCPoint controlpoint in controlpoints)
            {
                // Example: for a control point at (5,5), Top depends on connections leaving the
                // bottom of (5,4), and Bottom on connections leaving the top of (5,6).
                if (_routingTable.GetBottomConnectionIds(controlpoint.X, controlpoint.Y - 1).Count() == 0)
                {
                    controlpoint.Flags &= ~PointFlags.Top;
                }
                else
                {
                    controlpoint.Flags |= PointFlags.Top;
                }

                if (_routingTable.GetTopConnectionIds(controlpoint.X, controlpoint.Y + 1).Count() == 0)
                {
                    controlpoint.Flags &= ~PointFlags.Bottom;
                }
                else
                {
                    controlpoint.Flags |= PointFlags.Bottom;
                }

                // Right looks for a connection leaving the left side of the cell at X + 1, and
                // Left for one leaving the right side of the cell at X - 1.
                if (_routingTable.GetLeftConnectionIds(controlpoint.X + 1, controlpoint.Y).Count() == 0)
                {
                    controlpoint.Flags &= ~PointFlags.Right;
                }
                else
                {
                    controlpoint.Flags |= PointFlags.Right;
                }

                if (_routingTable.GetRightConnectionIds(controlpoint.X - 1, controlpoint.Y).Count() == 0)
                {
                    controlpoint.Flags &= ~PointFlags.Left;
                }
                else
                {
                    controlpoint.Flags |= PointFlags.Left;
                }
            }
        }

        /// <summary>
        /// Createas new points for line segment
        /// </summary>
        /// <returns>pointGrid - lineSegmentStartpoint</returns>
        private int CreateNewPoints()
        {
            // Copies the end points' flags into the new points without FalseCntrlPt and copies
            // IsJoint. It then shifts both points across the segment by the distance to _pointGrid
            // and returns that signed distance.
            int nOffset = 0;
            // FalseCntrlPt is dropped here; Redo adds it back only where a new point lands on a
            // control-point neighbour.
            _newStartpoint.Flags = _lineSegment.StartPoint.Flags.HasFlag(PointFlags.FalseCntrlPt) ? _lineSegment.StartPoint.Flags & ~PointFlags.FalseCntrlPt : _lineSegment.StartPoint.Flags;
            _newStartpoint.IsJoint = _lineSegment.StartPoint.IsJoint;
            _newEndpoint.Flags = _lineSegment.EndPoint.Flags.HasFlag(PointFlags.FalseCntrlPt) ? _lineSegment.EndPoint.Flags & ~PointFlags.FalseCntrlPt : _lineSegment.EndPoint.Flags;
            _newEndpoint.IsJoint = _lineSegment.EndPoint.IsJoint;
            switch (_lineSegment.Orientation)
            {
                case Orientation.Horizontal:
                    // For a horizontal segment only Y changes. Example: start (3,5), end (9,5) and
                    // _pointGrid (6,2) give offset -3 and new points (3,2) and (9,2).
                    nOffset = _pointGrid.Y - _lineSegment.StartPoint.Y;
                    _newStartpoint.Y = _lineSegment.StartPoint.Y + nOffset;
                    _newStartpoint.X = _lineSegment.StartPoint.X;
                    _newEndpoint.Y = _lineSegment.EndPoint.Y + nOffset;
                    _newEndpoint.X = _lineSegment.EndPoint.X;
                    break;
                case Orientation.Vertical:
                    // For a vertical segment only X changes. Example: start (4,1), end (4,6) and
                    // _pointGrid (7,3) give offset 3 and new points (7,1) and (7,6).
                    nOffset = _pointGrid.X - _lineSegment.StartPoint.X;
                    _newStartpoint.X = _lineSegment.StartPoint.X + nOffset;
                    _newStartpoint.Y = _lineSegment.StartPoint.Y;
                    _newEndpoint.X = _lineSegment.EndPoint.X + nOffset;
                    _newEndpoint.Y = _lineSegment.EndPoint.Y;
                    break;
            }
            // Zero when _pointGrid lies on the segment's own row or column; Redo then takes the
            // negative branches.
            return nOffset;
        }
        #endregion
    }

    #endregion
}
