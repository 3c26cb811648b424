using System;
using PELTELOR.ElreVia.CNCFBInstance;

namespace CNCExample
{
    /// <summary>A vector of the host's path.</summary>
    public class Vector3 : IVector3
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
    }

    /// <summary>A position of the host's path.</summary>
    public class PosData : IPosData
    {
        public PosData(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public double AA { get; set; }
        public double BB { get; set; }
        public double CC { get; set; }
        public double[] A { get; } = new double[6];
        public ushort AUXDATA { get; set; }
        public ushort SPROFILE { get; set; }
    }

    /// <summary>
    /// A segment of the host's path, as a CNC path editor hands it to the blocks: its end velocity
    /// starts at its feed rate, and SMC_CheckVelocities lowers it where the path must slow down.
    /// </summary>
    public class GeoData : IGeoData4
    {
        public int OBJ_NR { get; set; }
        public int SOURCELINE_NR { get; set; }
        public short MOVTYP { get; set; }
        public IPosData START_POS_ { get; set; }
        public IPosData DEST_POS_ { get; set; }
        public double[] P { get; } = new double[18];
        public double T1 { get; set; }
        public double T2 { get; set; }
        public IVector3 vX { get; set; } = new Vector3 { X = 1 };
        public IVector3 vY { get; set; } = new Vector3 { Y = 1 };
        public IVector3 vN { get; set; } = new Vector3 { Z = 1 };
        public double TOOLRADIUS { get; set; }
        public double VEL { get; set; }
        public double VEL_END { get; set; }
        public double VEL_END_STORED { get; set; }
        public double ACCEL { get; set; }
        public double DECEL { get; set; }
        public double LENGTH { get; set; }
        public ushort INTERN_MARK { get; set; }
        public double[] HELPPOS { get; } = new double[3];
        public short[] HELPID { get; } = new short[3];
        public double[] VELADDAX { get; } = new double[6];
        public double[] ACCADDAX { get; } = new double[6];
        public double[] DECADDAX { get; } = new double[6];
        public bool MODE_3D { get; set; }
        public ushort INTERN_MARK2 { get; set; }
        public double VEL_END_SAFE { get; set; }
        public int SENTENCE_NR { get; set; }
        public uint FEATURE_FLAGS { get; set; }
        public double[] aAdditionalParams { get; set; } = new double[3];

        public IGeoData Clone()
        {
            return (IGeoData)MemberwiseClone();
        }

        /// <summary>A line from start to (x, y, z).</summary>
        public static GeoData Line(int iLine, IPosData start, double x, double y, double z, double dVel, double dAcc, double dDec)
        {
            return Make(1, iLine, start, x, y, z, dVel, dAcc, dDec);
        }

        /// <summary>
        /// An arc in the plane from start to (x, y) about the centre (cx, cy), clockwise (type 2)
        /// or counter-clockwise (type 3): P1, P2 centre, P3 radius, T1 start angle and T2 swept
        /// angle in degrees.
        /// </summary>
        public static GeoData Arc(int iLine, IPosData start, bool bClockwise, double x, double y, double cx, double cy, double dVel, double dAcc, double dDec)
        {
            GeoData g = Make((short)(bClockwise ? 2 : 3), iLine, start, x, y, start.Z, dVel, dAcc, dDec);
            g.MODE_3D = false;
            double a0 = Math.Atan2(start.Y - cy, start.X - cx) * 180 / Math.PI;
            double a1 = Math.Atan2(y - cy, x - cx) * 180 / Math.PI;
            double sweep = a1 - a0;
            if (bClockwise && sweep >= 0)
                sweep -= 360;
            if (!bClockwise && sweep <= 0)
                sweep += 360;
            g.P[0] = cx;
            g.P[1] = cy;
            g.P[2] = Math.Sqrt((start.X - cx) * (start.X - cx) + (start.Y - cy) * (start.Y - cy));
            g.T1 = a0;
            g.T2 = sweep;
            g.LENGTH = Math.Abs(g.P[2] * sweep * Math.PI / 180);
            return g;
        }

        /// <summary>The settings that the following segments take (as a decoder keeps them): tool radius
        /// correction left (mark 2), right (4) or off (1), loop avoidance on (128) or off (64).</summary>
        public static bool s_b3D;
        public static ushort s_toolMark;
        public static ushort s_loopMark;
        public static double s_dToolRadius;
        public static uint s_featureFlags;

        private static GeoData Make(short iType, int iLine, IPosData start, double x, double y, double z, double dVel, double dAcc, double dDec)
        {
            double dx = x - start.X, dy = y - start.Y, dz = s_b3D ? z - start.Z : 0;
            return new GeoData
            {
                MODE_3D = s_b3D,
                INTERN_MARK = (ushort)(s_toolMark | s_loopMark),
                TOOLRADIUS = s_dToolRadius,
                FEATURE_FLAGS = s_featureFlags,
                LENGTH = Math.Sqrt(dx * dx + dy * dy + dz * dz),
                MOVTYP = iType,
                OBJ_NR = iLine,
                SOURCELINE_NR = iLine,
                START_POS_ = new PosData(start.X, start.Y, start.Z),
                DEST_POS_ = new PosData(x, y, z),
                VEL = dVel,
                VEL_END = dVel,
                ACCEL = dAcc,
                DECEL = dDec
            };
        }
    }
}
