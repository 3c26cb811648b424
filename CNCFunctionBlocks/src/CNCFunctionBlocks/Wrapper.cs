/*
 * Static helpers that each build a fresh global context and call one sm3math, sm3cnc or sm3error
 * routine: polynomial root finding, intersection with a spline, error text lookup and element
 * length. Spline points are evaluated locally from the element's cubic coefficients.
 */
using System;
using System.Collections.Generic;

using PELTELOR.ElreVia.CNCFBInstance;
using PELTELOR.ElreVia.IECCodeConverter.__Generated;
using sm3math = PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math;
using sm3cnc = PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc;

using System.Diagnostics;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.CNCFunctionBlocks
{
	public static class Wrapper
	{

		#region Poly

		/// <summary>
		/// Copies the deg+1 coefficients into the struct and gives Smc_calcroot a buffer of deg
		/// slots with t1 and t2 as bounds. The routine's return value is the count of roots to take
		/// from that buffer.
		/// </summary>
		public static List<double> CalcRoot(Polynomial poly, double t1, double t2)
		{
			__GlobalContext global = new PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext();

			Trace.Assert(poly.Degree() > 0 && poly.Degree() <= global.Sm3math.Global_Constants.smc_max_poly_degree);
			Trace.Assert(t1 <= t2);

			sm3math.Smc_polynomial poly_struct = new sm3math.Smc_polynomial(global);
			poly_struct.deg = (short)poly.Degree();

			for (uint i = 0; i <= poly_struct.deg; ++i)
				poly_struct.ad[i] = poly.Co(i);

			double[] roots = new double[poly_struct.deg];
			var ret = global.Sm3math.Smc_calcroot(poly_struct, roots, t1, t2, global);

			List<double> ret_val = new List<double>(ret);
			for (int i = 0; i != ret; ++i)
				ret_val.Add(roots[i]);

			return ret_val;
		}

		public enum EIntersectMode
		{
			First = 0,
			Last = 1
		}
		/// <summary>
		/// First maps to 1 and Last to -1; any other value fails the trace and yields 0.
		/// </summary>
		static short ConvertMode(EIntersectMode mode)
		{
			switch (mode)
			{
				case EIntersectMode.First:
					return 1;
				case EIntersectMode.Last:
					return -1;
			}
			Trace.Fail("Invalid mode");
			return 0;
		}
		public static IVector3 IntersectSpline(IGeoData2 gi1, IGeoData2 giSpline, EIntersectMode mode)
		{
			Trace.Assert(giSpline.MOVTYP == 5);

			var global = new global::PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext();

			sm3math.Smc_vector3d retVal = new sm3math.Smc_vector3d(global);

			// Smc_intersecspline returns true on failure, so the result is negated. On success dx
			// holds the parameter on gi1 and dy the parameter on the spline when gi1 is a spline;
			// for a line or an arc dx holds the parameter on the spline.
			var success = !global.Sm3cnc.Smc_intersecspline(Conversion.ConvertGeoInfo(global, gi1),
																	Conversion.ConvertGeoInfo(global, giSpline),
																	retVal,
																	ConvertMode(mode),
																	global);

			// For two splines, the result is the midpoint of the point on gi1 at dx and the point
			// on the spline at dy. Otherwise it is the spline point at dx; null means the routine
			// reported failure.
			if (success)
				return gi1.MOVTYP == 5 ? TS(SplinePnt(gi1, retVal.dx), SplinePnt(giSpline, retVal.dy), 0.5)
									   : SplinePnt(giSpline, retVal.dx);
			return null;
		}

		/// <summary>
		/// Scales tt from 0..1 into T1..T2 and evaluates X and Y as cubics by Horner's rule with
		/// P[0..3] and P[4..7]. Z is interpolated linearly with tt itself. For example, T1=0, T2=2
		/// and tt=0.5 give value 1, so X = P0+P1+P2+P3.
		/// </summary>
		static IVector3 SplinePnt(IGeoData gd, double tt)
		{
			Trace.Assert(0 <= tt && tt <= 1);
			Trace.Assert(gd.MOVTYP == 5);

			double value = gd.T1 + (gd.T2 - gd.T1) * tt;

			return new Vec3(((gd.P[0] * value + gd.P[1]) * value + gd.P[2]) * value + gd.P[3],
							((gd.P[4] * value + gd.P[5]) * value + gd.P[6]) * value + gd.P[7],
							gd.START_POS_.Z + (gd.DEST_POS_.Z - gd.START_POS_.Z) * tt);
		}

		/// <summary>
		/// Adds the two vectors and scales by s; with s=0.5 this is their midpoint.
		/// </summary>
		static IVector3 TS(IVector3 v1, IVector3 v2, double s)
		{
			return new Vec3((v1.X + v2.X) * s,
							(v1.Y + v2.Y) * s,
							(v1.Z + v2.Z) * s);
		}

		#endregion

		#region sm3error

		public static String GetErrorString(int errorID)
		{
			var global = new global::PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext();

			var curCuInfo = System.Threading.Thread.CurrentThread.CurrentUICulture;

			// Language 1 is used when the UI culture's parent is named de (as for de-DE),
			// otherwise 0.
			short lang = 0;
			if (curCuInfo.Parent != null)
			{
				if (curCuInfo.Parent.Name == "de")
					lang = 1;
			}

			var strObj = global.Sm3error.Smc_errorstring(errorID, lang, global);
			return strObj.GetString();
		}
		#endregion

		/// <summary>
		/// Smc_calclengthgeo fills dlength on the converted geo info, which is then written back to
		/// gi.LENGTH.
		/// </summary>
		public static void CalcLength(IGeoData2 gi)
		{
			var global = new global::PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext();
			sm3cnc.Smc_geoinfo qi = Conversion.ConvertGeoInfo(global, gi);
			global.Sm3cnc.Smc_calclengthgeo(qi, global);
			gi.LENGTH = qi.dlength;
		}

	}
}
