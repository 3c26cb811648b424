/*
 * Holds the routed path of one connection as an ordered list of CFCPoint, with the first point at
 * the source pin. It also holds the connection id, an optional page id and a lock flag. An id of
 * -1 means "not set", and the nullable page property turns that into null.
 */
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>The routed path of one connection: its points from the source pin on.</summary>
    [TypeGuid("{93C117EB-0884-403B-B01E-28B89F47E041}")]
    public class CFCRoutingConnection : GenericObject2, ICFCRoutingConnection2
    {
        /// <summary>
        /// Starts at -1 until the connection is assigned; the setter takes any long as given.
        /// </summary>
        [DefaultSerialization("ConnectionId")]
        private long _lConnectionId = -1;

        [DefaultSerialization("PageId")]
        private long _lPageId = -1;

        [DefaultSerialization("IsLocked")]
        private bool _bLocked;

        [DefaultSerialization("Points")]
        private List<CFCPoint> _points = new List<CFCPoint>();

        public long ConnectionId
        {
            get { return _lConnectionId; }
            set { _lConnectionId = value; }
        }

        /// <summary>
        /// Any negative stored value reads as null, and setting null stores -1; for example, 7
        /// gives 7, while -1 or -5 give null.
        /// </summary>
        public long? CorrespondingPageId
        {
            get { return _lPageId >= 0 ? _lPageId : (long?)null; }
            set { _lPageId = value ?? -1; }
        }

        public bool IsLocked
        {
            get { return _bLocked; }
            set { _bLocked = value; }
        }

        /// <summary>The first point of the path; setting it replaces the first point or adds one.</summary>
        public ICFCPoint StartPoint
        {
            get { return _points.Count > 0 ? _points[0] : null; }
            set
            {
                CFCPoint point = ToCFCPoint(value);
                if (_points.Count > 0)
                    _points[0] = point;
                else
                    _points.Add(point);
            }
        }

        /// <summary>
        /// Returns the live list, so callers in the assembly change the path directly.
        /// </summary>
        internal List<CFCPoint> Points
        {
            get { return _points; }
        }

        internal static CFCPoint ToCFCPoint(ICFCPoint point)
        {
            // The copy reads IsJoint apart from Flags, so a foreign point's own IsJoint decides
            // the JOINT bit of the copy.
            return point as CFCPoint ?? new CFCPoint(point.ToPoint(), point.Flags, point.IsJoint, point.IsControlpoint);
        }
    }
}
