/*
 * Holds a grid point of a routed path: its coordinates, its flags and whether it is a control
 * point. Joint status is not a separate field: it is the JOINT bit inside the flags, so changing
 * Flags can change IsJoint too.
 */
using System.Drawing;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>A grid point of a routed path.</summary>
    [TypeGuid("{B3E42B54-B8F2-45D3-825D-747F82F244A0}")]
    public class CFCPoint : GenericObject2, ICFCPoint
    {
        [DefaultSerialization("X")]
        private int _nX;

        [DefaultSerialization("Y")]
        private int _nY;

        [DefaultSerialization("Flags")]
        private PointFlags _flags;

        [DefaultSerialization("IsControlpoint")]
        private bool _bControlpoint;

        /// <summary>
        /// Leaves the point at (0,0) with EMPTY flags and both markers false.
        /// </summary>
        public CFCPoint()
        {
        }

        public CFCPoint(Point point, PointFlags flags, bool bJoint, bool bControlpoint)
        {
            _nX = point.X;
            _nY = point.Y;
            // The flags are set before IsJoint, so bJoint wins over the JOINT bit in flags: for
            // example, Left|JOINT with bJoint false is stored as Left.
            _flags = flags;
            IsJoint = bJoint;
            _bControlpoint = bControlpoint;
        }

        public int X
        {
            get { return _nX; }
            set { _nX = value; }
        }

        public int Y
        {
            get { return _nY; }
            set { _nY = value; }
        }

        public PointFlags Flags
        {
            get { return _flags; }
            set { _flags = value; }
        }

        /// <summary>A joint is where the path meets another path of the same source; kept in the flags.</summary>
        public bool IsJoint
        {
            // Tests and sets only the JOINT bit; the direction bits and all other flags are kept
            // as they are.
            get { return (_flags & PointFlags.JOINT) != 0; }
            set { _flags = value ? _flags | PointFlags.JOINT : _flags & ~PointFlags.JOINT; }
        }

        /// <summary>
        /// Kept in its own field, apart from PointFlags.FalseCntrlPt, which this class never reads.
        /// </summary>
        public bool IsControlpoint
        {
            get { return _bControlpoint; }
            set { _bControlpoint = value; }
        }

        public Point ToPoint()
        {
            return new Point(_nX, _nY);
        }

        public override string ToString()
        {
            // For example, X 3 and Y 4 give "(3,4)".
            return "(" + _nX + "," + _nY + ")";
        }
    }
}
