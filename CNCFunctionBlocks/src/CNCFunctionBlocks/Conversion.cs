/*
 * Converts CNC path data both ways between the generated structures (Smc_vector3d, Smc_posinfo,
 * Smc_geoinfo, Smc_outqueue) and the interface types IVector3, IPosData and IGeoData. Vec3,
 * PosData and GeoData are the interface-side implementations. Each conversion builds its nested
 * parts through the matching smaller conversion: a queue converts each geometry element, and a
 * geometry element converts its two positions and three vectors. The direction towards the
 * generated types takes the __GlobalContext, which every generated constructor and queue call
 * needs. Array members are copied with CopyTo into arrays the target already holds, and CopyTo
 * throws if a source array is longer than its destination.
 */
using System.Collections.Generic;
using PELTELOR.ElreVia.CNCFBInstance;

namespace PELTELOR.ElreVia.CNCFunctionBlocks
{
    /// <summary>
    /// Holds no state; the overloads taking a __GlobalContext go from interface types to generated
    /// types, and those without it go the other way.
    /// </summary>
    static class Conversion
	{
		public static IVector3 ConvertVec3(PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d vSrc)
		{
			return new Vec3(vSrc.dx, vSrc.dy, vSrc.dz);
		}

		public static IPosData ConvertPosInfo(PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_posinfo piSrc)
		{
			// Fields map one to one in constructor order; da1..da6 become PosData's six-element A
			// array and the two word fields are cast to ushort.
			return new PosData(
				// smc_vector3d
				piSrc.dx,
				piSrc.dy,
				piSrc.dz,
				piSrc.da,
				piSrc.db,
				piSrc.dc,
				piSrc.da1,
				piSrc.da2,
				piSrc.da3,
				piSrc.da4,
				piSrc.da5,
				piSrc.da6,
				(ushort)piSrc.wauxdata,
				(ushort)piSrc.wsprofile
			);
		}

        public static IGeoData5 ConvertGeoInfo(PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo giSrc)
		{
			// A null element yields null, so if Smc_getobj hands back null for an index,
			// ConvertQueue adds a null entry instead of failing.
			if (giSrc == null)
				return null;
			// The GeoData constructor sizes P at 18, HELPID and HELPPOS at 3, the three per-axis
			// arrays at 8 and aAdditionalParams and adToolLength at 3; the indexed writes and
			// CopyTo calls below fill these arrays in place.
			IGeoData5 geoInfo = new GeoData();
			geoInfo.MOVTYP = giSrc.imovetype;
			geoInfo.MODE_3D = giSrc.b3dmode;
			geoInfo.OBJ_NR = giSrc.iobjno;
            geoInfo.SOURCELINE_NR = giSrc.isourceline_no;
            geoInfo.SENTENCE_NR = giSrc.disentenceno;
			geoInfo.START_POS_ = ConvertPosInfo(giSrc.pistartpos);
			geoInfo.DEST_POS_ = ConvertPosInfo(giSrc.pidestpos);
			geoInfo.T1 = giSrc.dt1;
			geoInfo.T2 = giSrc.dt2;
			// dp1..dp18 land in P[0]..P[17], which uses all 18 slots of P.
			geoInfo.P[0] = giSrc.dp1;
			geoInfo.P[1] = giSrc.dp2;
			geoInfo.P[2] = giSrc.dp3;
			geoInfo.P[3] = giSrc.dp4;
			geoInfo.P[4] = giSrc.dp5;
			geoInfo.P[5] = giSrc.dp6;
			geoInfo.P[6] = giSrc.dp7;
			geoInfo.P[7] = giSrc.dp8;
			geoInfo.P[8] = giSrc.dp9;
			geoInfo.P[9] = giSrc.dp10;
			geoInfo.P[10] = giSrc.dp11;
			geoInfo.P[11] = giSrc.dp12;
			geoInfo.P[12] = giSrc.dp13;
			geoInfo.P[13] = giSrc.dp14;
			geoInfo.P[14] = giSrc.dp15;
			geoInfo.P[15] = giSrc.dp16;
			geoInfo.P[16] = giSrc.dp17;
			geoInfo.P[17] = giSrc.dp18;
			geoInfo.LENGTH = giSrc.dlength;
			geoInfo.TOOLRADIUS = giSrc.dtoolradius;
			geoInfo.VEL = giSrc.dvel;
			geoInfo.VEL_END = giSrc.dvelend;
			geoInfo.VEL_END_STORED = giSrc.dvelendstored;
            geoInfo.VEL_END_SAFE = giSrc.dvelendsafe;
			geoInfo.vX = ConvertVec3(giSrc.vx);
			geoInfo.vY = ConvertVec3(giSrc.vy);
			geoInfo.vN = ConvertVec3(giSrc.vn);
			// Each source array must be no longer than the GeoData array it is copied into (3, 8
			// or 3 elements as sized in the constructor), or CopyTo throws.
			giSrc.ihelpid.CopyTo(geoInfo.HELPID, 0);
			giSrc.dhelppos.CopyTo(geoInfo.HELPPOS, 0);
			geoInfo.ACCEL = giSrc.daccel;
			geoInfo.DECEL = giSrc.ddecel;
			giSrc.adaccaddax.CopyTo(geoInfo.ACCADDAX, 0);
			giSrc.addecaddax.CopyTo(geoInfo.DECADDAX, 0);
			giSrc.adveladdax.CopyTo(geoInfo.VELADDAX, 0);
            // Fields of every interface level are filled here, since the result is a GeoData,
            // which implements IGeoData5.
            geoInfo.INTERN_MARK = (ushort)giSrc.byinternmark;
            geoInfo.INTERN_MARK2 = (ushort)giSrc.winternmark2;
            geoInfo.FEATURE_FLAGS = (uint)giSrc.dwfeatureflags;
            giSrc.aadditionalparams.CopyTo(geoInfo.aAdditionalParams, 0);
            giSrc.adtoollength.CopyTo(geoInfo.adToolLength, 0);


			return geoInfo;
		}

		/// <summary>
		/// Reads the queue only through Smc_getcount and Smc_getobj with indices 0 to count - 1, so
		/// the list keeps that index order; a count of 0 gives an empty list. Each non-null entry
		/// is a GeoData.
		/// </summary>
		internal static List<IGeoData> ConvertQueue(PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext gc, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_outqueue queueSrc)
		{
			List<IGeoData> queueTrg = new List<IGeoData>();
			int count = gc.Sm3cnc.Smc_getcount(queueSrc, gc);
			for (int ii = 0; ii != count; ++ii)
			{
				PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo gi = gc.Sm3cnc.Smc_getobj(queueSrc, ii, gc);
				queueTrg.Add(ConvertGeoInfo(gi));
			}
			return queueTrg;
		}

		public static PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d ConvertVec3(PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext gc, IVector3 vSrc)
		{
			return new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d(gc)
			{
				dx = vSrc.X,
				dy = vSrc.Y,
				dz = vSrc.Z
			};
		}

		public static PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_posinfo ConvertPosInfo(PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext gc, IPosData piSrc)
		{
			// iframeno has no counterpart in IPosData and is set to 0; A must hold at least six
			// values because A[0]..A[5] are read.
			return new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_posinfo(gc)
			{
				dx = piSrc.X,
                dy = piSrc.Y,
                dz = piSrc.Z,
				da = piSrc.AA,
                db = piSrc.BB,
                dc = piSrc.CC,
				da1 = piSrc.A[0],
                da2 = piSrc.A[1],
                da3 = piSrc.A[2],
                da4 = piSrc.A[3],
                da5 = piSrc.A[4],
                da6 = piSrc.A[5],
				iframeno = 0,
				wauxdata = piSrc.AUXDATA,
				wsprofile = piSrc.SPROFILE
            };
		}

		public static PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo ConvertGeoInfo(PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext gc, IGeoData giSrc)
		{
			// IGeoData fields are copied unconditionally; fields of later interface levels are
			// copied only when giSrc implements that level. For a plain IGeoData, winternmark2,
			// dvelendsafe, disentenceno, dwfeatureflags, aadditionalparams and adtoollength keep
			// whatever the Smc_geoinfo constructor set.
			PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo geoInfo = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo(gc);
			geoInfo.imovetype = giSrc.MOVTYP;
			geoInfo.b3dmode = giSrc.MODE_3D;
			// OBJ_NR and SOURCELINE_NR are int on the interface side but short in the generated
			// structure, hence the narrowing casts.
			geoInfo.iobjno = (short)giSrc.OBJ_NR;
            geoInfo.isourceline_no = (short)giSrc.SOURCELINE_NR;
			geoInfo.pistartpos = ConvertPosInfo(gc, giSrc.START_POS_);
			geoInfo.pidestpos = ConvertPosInfo(gc, giSrc.DEST_POS_);
			geoInfo.dt1 = giSrc.T1;
			geoInfo.dt2 = giSrc.T2;
			// P[0]..P[17] are read, so P must hold at least 18 values.
			geoInfo.dp1 = giSrc.P[0];
			geoInfo.dp2 = giSrc.P[1];
			geoInfo.dp3 = giSrc.P[2];
			geoInfo.dp4 = giSrc.P[3];
			geoInfo.dp5 = giSrc.P[4];
			geoInfo.dp6 = giSrc.P[5];
			geoInfo.dp7 = giSrc.P[6];
			geoInfo.dp8 = giSrc.P[7];
			geoInfo.dp9 = giSrc.P[8];
			geoInfo.dp10 = giSrc.P[9];
			geoInfo.dp11 = giSrc.P[10];
			geoInfo.dp12 = giSrc.P[11];
			geoInfo.dp13 = giSrc.P[12];
			geoInfo.dp14 = giSrc.P[13];
			geoInfo.dp15 = giSrc.P[14];
			geoInfo.dp16 = giSrc.P[15];
			geoInfo.dp17 = giSrc.P[16];
			geoInfo.dp18 = giSrc.P[17];
			geoInfo.dlength = giSrc.LENGTH;
			geoInfo.dtoolradius = giSrc.TOOLRADIUS;
			geoInfo.dvel = giSrc.VEL;
			geoInfo.dvelend = giSrc.VEL_END;
			geoInfo.dvelendstored = giSrc.VEL_END_STORED;
            geoInfo.vx = ConvertVec3(gc, giSrc.vX);
			geoInfo.vy = ConvertVec3(gc, giSrc.vY);
			geoInfo.vn = ConvertVec3(gc, giSrc.vN);
			// These copy into the arrays held by the new Smc_geoinfo, so each interface array must
			// be no longer than its generated counterpart.
			giSrc.HELPID.CopyTo(geoInfo.ihelpid, 0);
			giSrc.HELPPOS.CopyTo(geoInfo.dhelppos, 0);
			geoInfo.daccel = giSrc.ACCEL;
			geoInfo.ddecel = giSrc.DECEL;
			giSrc.ACCADDAX.CopyTo(geoInfo.adaccaddax, 0);
			giSrc.DECADDAX.CopyTo(geoInfo.addecaddax, 0);
			giSrc.VELADDAX.CopyTo(geoInfo.adveladdax, 0);
			geoInfo.byinternmark = (short)giSrc.INTERN_MARK;

            // The four checks are independent rather than else-if, so an object implementing
            // several levels gets the fields of each level it implements.
            if (giSrc is IGeoData2)
            {
                geoInfo.winternmark2 = (short)((IGeoData2)giSrc).INTERN_MARK2;
            }
            if (giSrc is IGeoData3)
            {
                geoInfo.dvelendsafe = ((IGeoData3)giSrc).VEL_END_SAFE;
                geoInfo.disentenceno = ((IGeoData3)giSrc).SENTENCE_NR;
            }
            if (giSrc is IGeoData4)
            {
                geoInfo.dwfeatureflags = ((IGeoData4)giSrc).FEATURE_FLAGS;
                ((IGeoData4)giSrc).aAdditionalParams.CopyTo(geoInfo.aadditionalparams, 0);
            }
            if (giSrc is IGeoData5)
            {
                ((IGeoData5)giSrc).adToolLength.CopyTo(geoInfo.adtoollength, 0);
            }

			return geoInfo;
		}


        /// <summary>
        /// Builds a queue that already holds every source element, read position 0 and write
        /// position Count. Capacity is Count + 1 + excessSize, so at least one slot beyond the
        /// written elements stays unfilled; for example, 3 elements with excessSize 2 give capacity
        /// 6, nwritepos 3 and slots 3 to 5 unfilled.
        /// </summary>
        internal static PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_outqueue ConvertQueue(PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext gc, IList<IGeoData> queueSrc, uint excessSize = 0)
        {
            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_outqueue queueTrg = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_outqueue(gc);
            queueTrg.ncapacity = (uint)queueSrc.Count + 1 + excessSize;
            queueTrg.nreadpos = 0;
            queueTrg.nwritepos = (uint)queueSrc.Count;
            queueTrg.bfull = false;
            queueTrg.bendoflist = true;
            queueTrg.brecheckvelocities = false;
            queueTrg.pbybuffer = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo[queueTrg.ncapacity];

            for (int ii = 0; ii != queueSrc.Count; ++ii)
                queueTrg.pbybuffer[ii] = ConvertGeoInfo(gc, queueSrc[ii]);
            return queueTrg;
        }
    }


    /// <summary>
    /// Mutable IVector3 produced by ConvertVec3 in the generated-to-interface direction.
    /// </summary>
    class Vec3 : IVector3
    {
        double m_x, m_y, m_z;

        public Vec3(double x, double y, double z)
        {
            m_x = x;
            m_y = y;
            m_z = z;
        }

        public double X { get { return m_x; } set { m_x = value; } }
        public double Y { get { return m_y; } set { m_y = value; } }
        public double Z { get { return m_z; } set { m_z = value; } }
    }

    /// <summary>
    /// Mutable IPosData; A returns the six-element array built in the constructor, so callers can
    /// change its elements but not replace the array.
    /// </summary>
    class PosData : IPosData
    {
        double m_x, m_y, m_z;
        double m_a, m_b, m_c;
        double[] m_A;
        ushort m_AUXDATA;
        ushort m_SPROFILE;

        public PosData(
            double x,
            double y,
            double z,
            double a,
            double b,
            double c,
            double a1,
            double a2,
            double a3,
            double a4,
            double a5,
            double a6,
            ushort auxdata,
            ushort sprofile)
        {
            m_x = x;
            m_y = y;
            m_z = z;
            m_a = a;
            m_b = b;
            m_c = c;
            m_A = new double[] { a1, a2, a3, a4, a5, a6 };
            m_AUXDATA = auxdata;
            m_SPROFILE = sprofile;
        }

        public double X { get { return m_x; } set { m_x = value; } }
        public double Y { get { return m_y; } set { m_y = value; } }
        public double Z { get { return m_z; } set { m_z = value; } }
        public double AA { get { return m_a; } set { m_a = value; } }
        public double BB { get { return m_b; } set { m_b = value; } }
        public double CC { get { return m_c; } set { m_c = value; } }
        public double[] A { get { return m_A; } }
        public ushort AUXDATA { get { return m_AUXDATA; } set { m_AUXDATA = value; } }
        public ushort SPROFILE { get { return m_SPROFILE; } set { m_SPROFILE = value; } }
    }

    /// <summary>
    /// Mutable IGeoData5 produced by ConvertGeoInfo. P, HELPPOS, HELPID and the three per-axis
    /// arrays are get-only and can only be filled in place, while aAdditionalParams and
    /// adToolLength can also be replaced.
    /// </summary>
    class GeoData : IGeoData5
    {
        int _OBJ_NR;
        int _SOURCELINE_NR;
        int _SENTENCE_NR;
        short _MOVTYP;
        IPosData _START_POS;
        IPosData _DEST_POS;
        double[] _P;
        double _T1;
        double _T2;
        IVector3 _vX;
        IVector3 _vY;
        IVector3 _vN;
        double _TOOLRADIUS;
        double _VEL;
        double _VEL_END;
        double _VEL_END_STORED;
        double _VEL_END_SAFE;
        double _ACCEL;
        double _DECEL;
        double _LENGTH;
        ushort _INTERN_MARK;
        ushort _INTERN_MARK2;
        uint _FEATURE_FLAGS;
        double[] _aAdditionalParams;
        double[] _adToolLength;
        double[] _HELPPOS;
        short[] _HELPID;
        double[] _VELADDAX;
        double[] _ACCADDAX;
        double[] _DECADDAX;
        bool _MODE_3D;

        public int OBJ_NR { get { return _OBJ_NR; } set { _OBJ_NR = value; } }
        public int SOURCELINE_NR { get { return _SOURCELINE_NR; } set { _SOURCELINE_NR = value; } }
        public int SENTENCE_NR { get { return _SENTENCE_NR; } set { _SENTENCE_NR = value; } }
        public short MOVTYP { get { return _MOVTYP; } set { _MOVTYP = value; } }
        public IPosData START_POS_ { get { return _START_POS; } set { _START_POS = value; } }
        public IPosData DEST_POS_ { get { return _DEST_POS; } set { _DEST_POS = value; } }
        public double[] P { get { return _P; } }
        public double T1 { get { return _T1; } set { _T1 = value; } }
        public double T2 { get { return _T2; } set { _T2 = value; } }
        public IVector3 vX { get { return _vX; } set { _vX = value; } }
        public IVector3 vY { get { return _vY; } set { _vY = value; } }
        public IVector3 vN { get { return _vN; } set { _vN = value; } }
        public double TOOLRADIUS { get { return _TOOLRADIUS; } set { _TOOLRADIUS = value; } }
        public double VEL { get { return _VEL; } set { _VEL = value; } }
        public double VEL_END { get { return _VEL_END; } set { _VEL_END = value; } }
        public double VEL_END_STORED { get { return _VEL_END_STORED; } set { _VEL_END_STORED = value; } }
        public double VEL_END_SAFE { get { return _VEL_END_SAFE; } set { _VEL_END_SAFE = value; } }
        public double ACCEL { get { return _ACCEL; } set { _ACCEL = value; } }
        public double DECEL { get { return _DECEL; } set { _DECEL = value; } }
        public double LENGTH { get { return _LENGTH; } set { _LENGTH = value; } }
        public ushort INTERN_MARK { get { return _INTERN_MARK; } set { _INTERN_MARK = value; } }
        public ushort INTERN_MARK2 { get { return _INTERN_MARK2; } set { _INTERN_MARK2 = value; } }
        public uint FEATURE_FLAGS { get { return _FEATURE_FLAGS; } set { _FEATURE_FLAGS = value; } }
        public double[] aAdditionalParams { get { return _aAdditionalParams; } set { _aAdditionalParams = value; } }
        public double[] adToolLength { get { return _adToolLength; } set { _adToolLength = value; } }
        public double[] HELPPOS { get { return _HELPPOS; } }
        public short[] HELPID { get { return _HELPID; } }
        public double[] VELADDAX { get { return _VELADDAX; } }
        public double[] ACCADDAX { get { return _ACCADDAX; } }
        public double[] DECADDAX { get { return _DECADDAX; } }
        public bool MODE_3D { get { return _MODE_3D; } set { _MODE_3D = value; } }

        public GeoData()
        {
            _P = new double[18];
            _HELPPOS = new double[3];
            _HELPID = new short[3];
            _VELADDAX = new double[8];
            _ACCADDAX = new double[8];
            _DECADDAX = new double[8];
            _aAdditionalParams = new double[3];
            _adToolLength = new double[3];
        }

        public IGeoData Clone()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }
    }

}
