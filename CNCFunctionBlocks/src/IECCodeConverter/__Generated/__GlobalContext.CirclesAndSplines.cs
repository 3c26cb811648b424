/*
 * Geometry helpers for path elements held in Smc_geoinfo. They intersect a segment or arc with a
 * circle, intersect a segment, arc or second spline with a cubic spline, re-trim an arc to a
 * point, test a point against a segment's extent, rewrite cubic coefficients, find a spline's
 * nearest parameter to a point, and fill in an element's start point. Element kinds come from
 * imovetype: 1 and 100 are handled as segments from pistartpos to pidestpos, 2 and 3 as arcs with
 * center dp1/dp2, radius dp3, start angle dt1 and signed span dt2 in degrees, and 5 and 10 as
 * cubic splines over the parameter range dt1..dt2. Both intersection methods return false when a
 * crossing was found and written into pvS, and true otherwise. Several methods change the
 * Smc_geoinfo objects passed to them, and tolerances come from the shared Sm3math g_fsmc_cnc_eps.
 */
namespace PELTELOR.ElreVia.IECCodeConverter.__Generated {
    
    using System;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined;
    using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc;
    using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math;
    
    
    public partial class __GlobalContext : IGlobalContext3, IGlobalContext2, IGlobalContext {
        
        public partial class __Sm3cnc {
            
            /// <summary>
            /// Intersects pg1 with the circle of pg2 (center pg2.dp1/dp2, radius pg2.dp3). For a
            /// segment pg1, pvS receives the crossing point's x and y. For an arc pg1, pvS.dx
            /// receives the angle in degrees on pg1 and pvS.dy the angle on pg2. Returns false on
            /// success and true when no crossing lies on both elements or pg1 is of another kind;
            /// pvS may already have been overwritten when true is returned.
            /// </summary>
            public bool Smc_interseccircle(Smc_geoinfo pg1, Smc_geoinfo pg2, Smc_vector3d pvS, IGlobalContext globalContext) {
                __GlobalContext __globalcontext = ((__GlobalContext)(globalContext));
                bool __returnvalue = default(bool);
                Smc_vector3d pv_3 = new Smc_vector3d(globalContext);
                Smc_vector3d pv_4 = new Smc_vector3d(globalContext);
                Smc_vector3d pv_6 = new Smc_vector3d(globalContext);
                Smc_vector3d pv_9 = new Smc_vector3d(globalContext);
                double axinit = default(double);
                double r2 = default(double);
                double cirdet = default(double);
                double cut1 = default(double);
                double cut2 = default(double);
                double num = default(double);
                double denum = default(double);
                double maxpintscalar = default(double);
                Smc_geoinfo pginit = new Smc_geoinfo(globalContext);
                // Segment case: candidate crossings are start point pv_6 plus a scalar s times
                // pv_4, the tangent after Smc_makenormed2d. s must lie between 0 and the segment
                // length to count.
                if (((pg1.imovetype == ((short)(1))) 
                            || (pg1.imovetype == ((short)(100))))) {
                    __globalcontext.Sm3cnc.Smc_gettanvec(pv_4, pg1, 1, globalContext);
                    __globalcontext.Sm3cnc.Smc_getpnt(pv_6, pg1, 0, globalContext);
                    __globalcontext.Sm3cnc.Smc_getpnt(pv_9, pg1, 1, globalContext);
                    r2 = pg2.dp3;
                    __globalcontext.Sm3math.Smc_makenormed2d(pv_4, globalContext);
                    // pv_3 first holds the offset from the circle center to the segment start; it
                    // is reused below for the segment vector.
                    pv_3.dx = (pv_6.dx - pg2.dp1);
                    pv_3.dy = (pv_6.dy - pg2.dp2);
                    // cirdet is the discriminant: cut1 and cut2 are -(pv_3·pv_4) minus and plus
                    // its square root. A negative value means the infinite line misses the circle,
                    // so the method returns true at once.
                    cirdet = (((((__globalcontext.Sm3rbase.Sq((pv_3.dx * pv_4.dx), globalContext) 
                                + ((((2 * pv_3.dx) * pv_4.dx) * pv_3.dy) * pv_4.dy)) 
                                + __globalcontext.Sm3rbase.Sq((pv_3.dy * pv_4.dy), globalContext)) 
                                + __globalcontext.Sm3rbase.Sq(r2, globalContext)) 
                                - __globalcontext.Sm3rbase.Sq(pv_3.dx, globalContext)) 
                                - __globalcontext.Sm3rbase.Sq(pv_3.dy, globalContext));
                    if ((cirdet < 0)) {
                        __returnvalue = true;
                        goto _SMC_INTERSECCIRCLE__;
                    }
                    // Because only the sign of the square root differs, cut1 is never larger than
                    // cut2; when cirdet is 0 they are equal.
                    cut1 = ((((0 - pv_3.dx) * pv_4.dx) 
                                - (pv_3.dy * pv_4.dy)) 
                                - System.Math.Sqrt(cirdet));
                    cut2 = ((((0 - pv_3.dx) * pv_4.dx) 
                                - (pv_3.dy * pv_4.dy)) 
                                + System.Math.Sqrt(cirdet));
                    // pv_3 now holds the segment vector (end minus start), whose Smc_norm2d is the
                    // length the cuts are compared with.
                    pv_3.dx = (pv_9.dx - pv_6.dx);
                    pv_3.dy = (pv_9.dy - pv_6.dy);
                    // A cut before the start (negative) or past the end is marked with -1. A valid
                    // cut is never below 0, so -1 cannot be mistaken for a valid one.
                    if (((cut1 < 0) 
                                | (__globalcontext.Sm3math.Smc_norm2d(pv_3, globalContext) < cut1))) {
                        cut1 = -1;
                    }
                    if (((cut2 < 0) 
                                | (__globalcontext.Sm3math.Smc_norm2d(pv_3, globalContext) < cut2))) {
                        cut2 = -1;
                    }
                    // Neither crossing lies within the segment.
                    if (((cut1 == -1) 
                                & (cut2 == -1))) {
                        __returnvalue = true;
                        goto _SMC_INTERSECCIRCLE__;
                    }
                    // Min picks the crossing nearer the start when both are valid. If one is -1,
                    // Min returns -1 and this block is skipped, leaving the valid cut to the Max
                    // step. Example: cut1 = 2, cut2 = 5 tries 2, then 5; cut1 = -1, cut2 = 5 tries
                    // only 5.
                    maxpintscalar = System.Math.Min(cut1, cut2);
                    if ((maxpintscalar != -1)) {
                        pvS.dx = (pv_6.dx + (maxpintscalar * pv_4.dx));
                        pvS.dy = (pv_6.dy + (maxpintscalar * pv_4.dy));
                        // The point must also lie within pg2's arc. Its angle about pg2 is
                        // computed and tested with Smc_inintervalangle, and maxpintscalar is
                        // reused to hold that angle.
                        maxpintscalar = __globalcontext.Sm3cnc.Smc_calculateangle(pvS, pg2, globalContext);
                        if (__globalcontext.Sm3cnc.Smc_inintervalangle(pg2, maxpintscalar, ((short)(1)), globalContext)) {
                            __returnvalue = false;
                            goto _SMC_INTERSECCIRCLE__;
                        }
                    }
                    // Reached when the nearer crossing failed the arc test or was invalid. If both
                    // cuts are equal, the same point is tested a second time.
                    maxpintscalar = System.Math.Max(cut1, cut2);
                    if ((maxpintscalar != -1)) {
                        pvS.dx = (pv_6.dx + (maxpintscalar * pv_4.dx));
                        pvS.dy = (pv_6.dy + (maxpintscalar * pv_4.dy));
                        maxpintscalar = __globalcontext.Sm3cnc.Smc_calculateangle(pvS, pg2, globalContext);
                        if (__globalcontext.Sm3cnc.Smc_inintervalangle(pg2, maxpintscalar, ((short)(1)), globalContext)) {
                            __returnvalue = false;
                            goto _SMC_INTERSECCIRCLE__;
                        }
                    }
                    // Every valid candidate failed pg2's arc-range test.
                    __returnvalue = true;
                    goto _SMC_INTERSECCIRCLE__;
                }
                // Arc case: both elements are treated as circles, and the crossing is described by
                // its angle about each center rather than by coordinates.
                if (((pg1.imovetype == ((short)(2))) 
                            || (pg1.imovetype == ((short)(3))))) {
                    // pv_3 is pg2's center minus pg1's center, and denum is the distance between
                    // the centers.
                    pv_3.dx = (pg2.dp1 - pg1.dp1);
                    pv_3.dy = (pg2.dp2 - pg1.dp2);
                    denum = __globalcontext.Sm3math.Smc_norm2d(pv_3, globalContext);
                    // Centers within the tolerance yield no single pair of crossings and would
                    // make the divisions by denum below blow up, so no intersection is reported.
                    if ((denum < __globalcontext.Sm3math.Globals.g_fsmc_cnc_eps)) {
                        __returnvalue = true;
                        goto _SMC_INTERSECCIRCLE__;
                    }
                    // num is the value passed to Acos for the angle at pg1's center between the
                    // center line and a crossing. It is built from both radii and the center
                    // distance.
                    num = ((__globalcontext.Sm3rbase.Sq(pg1.dp3, globalContext) 
                                - __globalcontext.Sm3rbase.Sq(pg2.dp3, globalContext)) 
                                + __globalcontext.Sm3rbase.Sq(denum, globalContext));
                    num = (num / ((2 * denum) * pg1.dp3));
                    // Acos returns NaN outside [-1, 1], so such values are treated as the circles
                    // not crossing.
                    if ((System.Math.Abs(num) > 1)) {
                        __returnvalue = true;
                        goto _SMC_INTERSECCIRCLE__;
                    }
                    // axinit is that angle in radians. r2 is reused to hold the center-line
                    // direction from pg1 to pg2, as returned by Smc_atan2.
                    axinit = System.Math.Acos(num);
                    r2 = __globalcontext.Sm3math.Smc_atan2(pv_3.dy, pv_3.dx, globalContext);
                    // cut1 and cut2 are the two crossing angles on pg1 in degrees: the center-line
                    // direction plus and minus axinit, scaled by 180/smc_pi. Example: a center
                    // line at 0 with axinit = smc_pi/3 gives cut1 = 60 and cut2 = -60.
                    cut1 = (((axinit + r2) / __globalcontext.Sm3math.Global_Constants.smc_pi) 
                                * 180);
                    cut2 = (((0 - axinit) + r2) / __globalcontext.Sm3math.Global_Constants.smc_pi);
                    cut2 = (cut2 * 180);
                    // The same construction from pg2's side, with the two radii swapped, gives the
                    // corresponding angle at pg2's center.
                    num = (((0 - __globalcontext.Sm3rbase.Sq(pg1.dp3, globalContext)) 
                                + __globalcontext.Sm3rbase.Sq(pg2.dp3, globalContext)) 
                                + __globalcontext.Sm3rbase.Sq(denum, globalContext));
                    num = (num / ((2 * denum) * pg2.dp3));
                    if ((System.Math.Abs(num) > 1)) {
                        __returnvalue = true;
                        goto _SMC_INTERSECCIRCLE__;
                    }
                    // From pg2 the center line points the opposite way, so pg2's angles are r2 +
                    // smc_pi ∓ axinit, written as ((r2 ∓ axinit)/smc_pi + 1)·180. The crossing at
                    // cut1 pairs with r2 - axinit and cut2 with r2 + axinit, because a crossing
                    // counterclockwise of the center line seen from pg1 is clockwise of it seen
                    // from pg2.
                    axinit = System.Math.Acos(num);
                    // The pair tried first depends on whether both arcs share an imovetype: the
                    // same kind tries the cut1 pair first, and different kinds try the cut2 pair
                    // first. The other pair replaces it when either angle fails its arc's
                    // Smc_inintervalangle test.
                    if ((pg2.imovetype == pg1.imovetype)) {
                        pvS.dx = cut1;
                        pvS.dy = ((((r2 - axinit) / __globalcontext.Sm3math.Global_Constants.smc_pi) 
                                    + 1) 
                                    * 180);
                        if ((!(__globalcontext.Sm3cnc.Smc_inintervalangle(pg2, pvS.dy, ((short)(-1)), globalContext)) 
                                    | !(__globalcontext.Sm3cnc.Smc_inintervalangle(pg1, pvS.dx, ((short)(-1)), globalContext)))) {
                            pvS.dx = cut2;
                            pvS.dy = ((((r2 + axinit) / __globalcontext.Sm3math.Global_Constants.smc_pi) 
                                        + 1) 
                                        * 180);
                        }
                    }
                    else {
                        pvS.dx = cut2;
                        pvS.dy = ((((r2 + axinit) / __globalcontext.Sm3math.Global_Constants.smc_pi) 
                                    + 1) 
                                    * 180);
                        if ((!(__globalcontext.Sm3cnc.Smc_inintervalangle(pg2, pvS.dy, ((short)(-1)), globalContext)) 
                                    | !(__globalcontext.Sm3cnc.Smc_inintervalangle(pg1, pvS.dx, ((short)(-1)), globalContext)))) {
                            pvS.dx = cut1;
                            pvS.dy = ((((r2 - axinit) / __globalcontext.Sm3math.Global_Constants.smc_pi) 
                                        + 1) 
                                        * 180);
                        }
                    }
                    // Both angles are reduced with Smc_fmod by 360 and tested once more. If either
                    // arc still rejects its angle, true is returned. Otherwise control reaches the
                    // label with the default false, meaning a crossing was found.
                    pvS.dx = __globalcontext.Sm3math.Smc_fmod(pvS.dx, 360, globalContext);
                    pvS.dy = __globalcontext.Sm3math.Smc_fmod(pvS.dy, 360, globalContext);
                    if ((!(__globalcontext.Sm3cnc.Smc_inintervalangle(pg2, pvS.dy, ((short)(-1)), globalContext)) 
                                | !(__globalcontext.Sm3cnc.Smc_inintervalangle(pg1, pvS.dx, ((short)(-1)), globalContext)))) {
                        __returnvalue = true;
                        goto _SMC_INTERSECCIRCLE__;
                    }
                }
                else {
                    // Kinds other than segments (1, 100) and arcs (2, 3) are not handled and
                    // report no intersection.
                    __returnvalue = true;
                    goto _SMC_INTERSECCIRCLE__;
                }
                _SMC_INTERSECCIRCLE__ :
                return __returnvalue;
            }
            
            /// <summary>
            /// Re-trims arc pg to the angle of point pv about its center (dp1, dp2). With nDir = -1
            /// the start moves to pv and the end angle dt1 + dt2 is kept; otherwise the start is
            /// kept and the end moves to pv. The result is written into pg.dt1 and pg.dt2. The
            /// return value is never assigned, so callers always get 0.
            /// </summary>
            public double Smc_calcarcangle(Smc_vector3d pv, Smc_geoinfo pg, short nDir, IGlobalContext globalContext) {
                __GlobalContext __globalcontext = ((__GlobalContext)(globalContext));
                double __returnvalue = default(double);
                double ax = default(double);
                if ((nDir == -1)) {
                    ax = __globalcontext.Sm3math.Smc_fmod(((__globalcontext.Sm3math.Smc_atan2((pv.dy - pg.dp2), (pv.dx - pg.dp1), globalContext) 
                                    / __globalcontext.Sm3math.Global_Constants.smc_pi) * 180), 360, globalContext);
                    // The new span is the old end minus the new start. Example: dt1 = 30, dt2 = 90
                    // (end 120) and pv at 60 degrees give dt2 = 60, and dt1 then becomes 60.
                    pg.dt2 = __globalcontext.Sm3math.Smc_fmod(((pg.dt1 + pg.dt2) - ax), 360, globalContext);
                    // The span's sign is forced to match the kind by shifting it a full turn:
                    // imovetype 2 keeps it at or below 0 and 3 at or above 0. In the example
                    // above, imovetype 2 would turn 60 into -300.
                    if (((pg.imovetype == ((short)(2))) 
                                & (pg.dt2 > 0))) {
                        pg.dt2 = (pg.dt2 - 360);
                    }
                    if (((pg.imovetype == ((short)(3))) 
                                & (pg.dt2 < 0))) {
                        pg.dt2 = (pg.dt2 + 360);
                    }
                    // dt1 is replaced only after dt2 has been computed from the old dt1; swapping
                    // these steps would measure the span from the wrong start.
                    pg.dt1 = ax;
                    goto _SMC_CALCARCANGLE__;
                }
                else {
                    ax = __globalcontext.Sm3math.Smc_fmod(((__globalcontext.Sm3math.Smc_atan2((pv.dy - pg.dp2), (pv.dx - pg.dp1), globalContext) 
                                    / __globalcontext.Sm3math.Global_Constants.smc_pi) * 180), 360, globalContext);
                    // The start is normalized, and the span then runs from it to pv. Example: dt1
                    // = 30 and pv at 350 degrees give dt2 = 320, which becomes -40 for imovetype
                    // 2.
                    pg.dt1 = __globalcontext.Sm3math.Smc_fmod(pg.dt1, 360, globalContext);
                    pg.dt2 = __globalcontext.Sm3math.Smc_fmod((ax - pg.dt1), 360, globalContext);
                    if (((pg.imovetype == ((short)(2))) 
                                & (pg.dt2 > 0))) {
                        pg.dt2 = (pg.dt2 - 360);
                    }
                    if (((pg.imovetype == ((short)(3))) 
                                & (pg.dt2 < 0))) {
                        pg.dt2 = (pg.dt2 + 360);
                    }
                }
                _SMC_CALCARCANGLE__ :
                return __returnvalue;
            }
            
            /// <summary>
            /// Returns true when pv lies within segment pg's extent. Each axis is checked
            /// separately as the fraction of the segment's extent on that axis, with tolerance
            /// g_fsmc_cnc_eps times i. The x and y fractions are never compared with each other, so
            /// this tests extent along the segment, not distance from the line.
            /// </summary>
            public bool Smc_onlinepnt(Smc_geoinfo pg, Smc_vector3d pv, short i, IGlobalContext globalContext) {
                __GlobalContext __globalcontext = ((__GlobalContext)(globalContext));
                bool __returnvalue = default(bool);
                double px = default(double);
                double py = default(double);
                double eps = default(double);
                // i scales and signs the tolerance. Smc_intersecspline passes -1, which makes eps
                // negative.
                eps = (__globalcontext.Sm3math.Globals.g_fsmc_cnc_eps * i);
                px = (pg.pidestpos.dx - pg.pistartpos.dx);
                py = (pg.pidestpos.dy - pg.pistartpos.dy);
                // With a non-zero x extent, the fraction must satisfy 0 ≤ fraction + eps ≤ 1; e.g.
                // start.dx = 0, dest.dx = 10 and pv.dx = 5 give 0.5, which passes. With no x
                // extent, pv.dx is compared with start.dx instead. A negative eps then rejects
                // points more than |eps| away: with, say, eps = -0.001 and start.dx = 5, 5.0005
                // passes and 5.002 fails.
                if ((px != 0)) {
                    px = ((pv.dx - pg.pistartpos.dx) / px);
                    if ((((px + eps) < 0) 
                                | ((px + eps) > 1))) {
                        __returnvalue = false;
                        goto _SMC_ONLINEPNT__;
                    }
                }
                else if ((((pv.dx + eps) > pg.pistartpos.dx) 
                            | ((pv.dx - eps) < pg.pistartpos.dx))) {
                    __returnvalue = false;
                    goto _SMC_ONLINEPNT__;
                }
                // The y axis is tested exactly like x.
                if ((py != 0)) {
                    py = ((pv.dy - pg.pistartpos.dy) / py);
                    if ((((py + eps) < 0) 
                                | ((py + eps) > 1))) {
                        __returnvalue = false;
                        goto _SMC_ONLINEPNT__;
                    }
                }
                else if ((((pv.dy + eps) > pg.pistartpos.dy) 
                            | ((pv.dy - eps) < pg.pistartpos.dy))) {
                    __returnvalue = false;
                    goto _SMC_ONLINEPNT__;
                }
                __returnvalue = true;
                goto _SMC_ONLINEPNT__;
                _SMC_ONLINEPNT__ :
                return __returnvalue;
            }
            
            /// <summary>
            /// Rewrites cubic coefficients in place, one axis at a time. Each axis starts as a, b,
            /// c, d of a·t³ + b·t² + c·t + d (dp1..dp4 for x, dp5..dp8 for y, dp9..dp12 for z). It
            /// ends as the value at t = 0, the value at t = 1, and the slopes at t = 0 and t = 1
            /// each divided by 3. Always returns true.
            /// </summary>
            public bool Smc_transfsplph(Smc_geoinfo pg, IGlobalContext globalContext) {
                bool __returnvalue = default(bool);
                double aux1 = default(double);
                double aux2 = default(double);
                double aux3 = default(double);
                double aux4 = default(double);
                // The old values go into aux1..aux4 first because each new coefficient reads
                // several old ones. Example: a = 1, b = 0, c = 3, d = 2 become dp1 = 2, dp2 = 6,
                // dp3 = 1, dp4 = 2.
                aux1 = pg.dp4;
                aux2 = (((pg.dp1 + pg.dp2) + pg.dp3) + pg.dp4);
                aux3 = pg.dp3;
                aux4 = (((3 * pg.dp1) + (2 * pg.dp2)) + pg.dp3);
                pg.dp1 = aux1;
                pg.dp2 = aux2;
                pg.dp3 = (aux3 / 3);
                pg.dp4 = (aux4 / 3);
                aux1 = pg.dp8;
                aux2 = (((pg.dp5 + pg.dp6) + pg.dp7) + pg.dp8);
                aux3 = pg.dp7;
                aux4 = (((3 * pg.dp5) + (2 * pg.dp6)) + pg.dp7);
                pg.dp5 = aux1;
                pg.dp6 = aux2;
                pg.dp7 = (aux3 / 3);
                pg.dp8 = (aux4 / 3);
                // Only imovetype 10 has its third axis converted.
                if ((pg.imovetype == ((short)(10)))) {
                    aux1 = pg.dp12;
                    aux2 = (((pg.dp9 + pg.dp10) + pg.dp11) + pg.dp12);
                    aux3 = pg.dp11;
                    aux4 = (((3 * pg.dp9) + (2 * pg.dp10)) + pg.dp11);
                    pg.dp9 = aux1;
                    pg.dp10 = aux2;
                    pg.dp11 = (aux3 / 3);
                    pg.dp12 = (aux4 / 3);
                }
                __returnvalue = true;
                goto _SMC_TRANSFSPLPH__;
                _SMC_TRANSFSPLPH__ :
                return __returnvalue;
            }
            
            /// <summary>
            /// Finds the parameter of spline pg in [dt1, dt2] nearest to point pv, stores it in
            /// pt.value and returns that distance. Candidates are both range ends plus the roots in
            /// range of a degree-5 polynomial built from the x and y coefficients shifted by pv.
            /// </summary>
            public double Smc_gotoclosestpnt(Smc_geoinfo pg, DoubleWrapper pt, Smc_vector3d pv, IGlobalContext globalContext) {
                __GlobalContext __globalcontext = ((__GlobalContext)(globalContext));
                double __returnvalue = default(double);
                Smc_polynomial pol = new Smc_polynomial(globalContext);
                double[] roots = __ArrayCopy.__CREATE_0(new int[] {
                            7}, globalContext);
                double xd = default(double);
                double yd = default(double);
                double t = default(double);
                double dist = default(double);
                short numroots = default(short);
                short i = default(short);
                Smc_vector3d auxpt = new Smc_vector3d(globalContext);
                // If every candidate distance is 1E+10 or more, pt keeps its incoming value and
                // 1E+10 is returned.
                double mindist = 1E+10;
                // xd and yd are the constant terms of the x and y cubics minus pv, so the
                // polynomial is taken relative to pv.
                xd = (pg.dp4 - pv.dx);
                yd = (pg.dp8 - pv.dy);
                // ad[0] carries the terms with xd and yd, and ad[5] is built only from the leading
                // coefficients, as 6·(dp1·dp1 + dp5·dp5).
                pol.deg = 5;
                pol.ad[0] = (((2 * pg.dp3) * xd) 
                            + ((2 * pg.dp7) * yd));
                pol.ad[1] = ((2 * (((2 * pg.dp2) * xd) 
                                + __globalcontext.Sm3rbase.Sq(pg.dp3, globalContext))) 
                            + (2 * (((2 * pg.dp6) * yd) 
                                + __globalcontext.Sm3rbase.Sq(pg.dp7, globalContext))));
                pol.ad[2] = ((6 * ((pg.dp1 * xd) + (pg.dp2 * pg.dp3))) 
                            + (6 * ((pg.dp5 * yd) + (pg.dp6 * pg.dp7))));
                pol.ad[3] = ((4 * ((pg.dp2 * pg.dp2) + ((2 * pg.dp1) * pg.dp3))) 
                            + (4 * ((pg.dp6 * pg.dp6) + ((2 * pg.dp5) * pg.dp7))));
                pol.ad[4] = ((10 * (pg.dp1 * pg.dp2)) 
                            + (10 * (pg.dp5 * pg.dp6)));
                pol.ad[5] = ((6 * (pg.dp1 * pg.dp1)) + (6 * (pg.dp5 * pg.dp5)));
                // roots has room for 7 entries. The count Smc_calcroot returns for [dt1, dt2]
                // limits which entries are read.
                numroots = __globalcontext.Sm3math.Smc_calcroot(pol, roots, pg.dt1, pg.dt2, globalContext);
                i = ((short)(-1));
                // i runs from -1 to numroots: -1 stands for dt1, numroots for dt2, and values in
                // between index roots. The ends are therefore tried even when no roots exist; e.g.
                // numroots = 2 tries dt1, roots[0], roots[1] and dt2.
                for (; (i <= numroots); i = (short)((i + 1))) {
                    if ((i == -1)) {
                        t = pg.dt1;
                    }
                    else if ((i == numroots)) {
                        t = pg.dt2;
                    }
                    else {
                        t = roots[i];
                    }
                    __globalcontext.Sm3cnc.Smc_getsplinepnt(auxpt, pg, t, globalContext);
                    auxpt.dx = (auxpt.dx - pv.dx);
                    auxpt.dy = (auxpt.dy - pv.dy);
                    dist = __globalcontext.Sm3math.Smc_norm2d(auxpt, globalContext);
                    // Strict < keeps the earlier candidate on ties, so dt1 wins over an equally
                    // distant root.
                    if ((dist < mindist)) {
                        pt.value = t;
                        mindist = dist;
                    }
                }
                __returnvalue = mindist;
                goto _SMC_GOTOCLOSESTPNT__;
                _SMC_GOTOCLOSESTPNT__ :
                return __returnvalue;
            }
            
            /// <summary>
            /// Intersects pg1 with cubic spline pgSpline. For a segment or arc pg1, pvS.dx receives
            /// the spline parameter of a crossing, chosen by iDir. For a spline pg1, pvS.dx and
            /// pvS.dy receive the parameters on pg1 and pgSpline. Returns false when a crossing was
            /// found and true otherwise, including for unhandled imovetype values.
            /// </summary>
            public bool Smc_intersecspline(Smc_geoinfo pg1, Smc_geoinfo pgSpline, Smc_vector3d pvS, short iDir, IGlobalContext globalContext) {
                __GlobalContext __globalcontext = ((__GlobalContext)(globalContext));
                bool __returnvalue = default(bool);
                Smc_polynomial pol = new Smc_polynomial(globalContext);
                // Sized for the degree-6 arc polynomial; the spline-spline branch reuses it for
                // its three start parameters.
                double[] roots = __ArrayCopy.__CREATE_0(new int[] {
                            10}, globalContext);
                double xd = default(double);
                double yd = default(double);
                double v = default(double);
                double vp = default(double);
                short numroots = default(short);
                short i = default(short);
                short j = default(short);
                short k = default(short);
                short nCurveAux = default(short);
                Smc_vector3d auxpt = new Smc_vector3d(globalContext);
                double tp = ((short)(0));
                double tsh = ((short)(0));
                double tshp = ((short)(0));
                double amin = default(double);
                double bmin = default(double);
                double cmin = default(double);
                double dmin = default(double);
                double amax = default(double);
                double bmax = default(double);
                double cmax = default(double);
                double dmax = default(double);
                if (((pg1.imovetype == ((short)(1))) 
                            || (pg1.imovetype == ((short)(100))))) {
                    // Segment case: xd and yd are the segment's direction components.
                    xd = (pg1.pidestpos.dx - pg1.pistartpos.dx);
                    yd = (pg1.pidestpos.dy - pg1.pistartpos.dy);
                    pol.deg = 3;
                    // For a non-horizontal segment, the polynomial is x(t) - start.x -
                    // (xd/yd)·(y(t) - start.y), which is zero where the spline point lies on the
                    // infinite line through the segment. Division by yd happens only when |yd|
                    // exceeds the tolerance.
                    if ((System.Math.Abs(yd) > __globalcontext.Sm3math.Globals.g_fsmc_cnc_eps)) {
                        pol.ad[0] = ((pgSpline.dp4 - pg1.pistartpos.dx) 
                                    - ((xd / yd) 
                                    * (pgSpline.dp8 - pg1.pistartpos.dy)));
                        pol.ad[1] = (pgSpline.dp3 - ((xd / yd) * pgSpline.dp7));
                        pol.ad[2] = (pgSpline.dp2 - ((xd / yd) * pgSpline.dp6));
                        pol.ad[3] = (pgSpline.dp1 - ((xd / yd) * pgSpline.dp5));
                        // Roots are searched only in the spline range shrunk by the tolerance at
                        // both ends, so crossings within that distance of dt1 or dt2 are not
                        // found.
                        numroots = __globalcontext.Sm3math.Smc_calcroot(pol, roots, (pgSpline.dt1 + __globalcontext.Sm3math.Globals.g_fsmc_cnc_eps), (pgSpline.dt2 
                                        - __globalcontext.Sm3math.Globals.g_fsmc_cnc_eps), globalContext);
                    }
                    else {
                        // Near-horizontal segment: only y(t) = start.y is solved. Roots whose x
                        // lies outside the segment's x range are then removed.
                        pol.ad[0] = (pgSpline.dp8 - pg1.pistartpos.dy);
                        pol.ad[1] = pgSpline.dp7;
                        pol.ad[2] = pgSpline.dp6;
                        pol.ad[3] = pgSpline.dp5;
                        numroots = __globalcontext.Sm3math.Smc_calcroot(pol, roots, (pgSpline.dt1 + __globalcontext.Sm3math.Globals.g_fsmc_cnc_eps), (pgSpline.dt2 
                                        - __globalcontext.Sm3math.Globals.g_fsmc_cnc_eps), globalContext);
                        i = ((short)(0));
                        for (; (i <= (numroots - 1)); i = (short)((i + 1))) {
                            yd = (((((pgSpline.dp1 * roots[i]) + pgSpline.dp2) * roots[i]) 
                                        + pgSpline.dp3) * roots[i]) 
                                        + pgSpline.dp4;
                            if (((yd < System.Math.Min(pg1.pistartpos.dx, pg1.pidestpos.dx)) 
                                        | (yd > System.Math.Max(pg1.pistartpos.dx, pg1.pidestpos.dx)))) {
                                // Removal shifts the later roots down one place and shortens the
                                // count.
                                k = i;
                                for (; (k <= (numroots - 2)); k = (short)((k + 1))) {
                                    roots[k] = roots[k + 1];
                                }
                                numroots = ((short)((numroots - 1)));
                            }
                        }
                    }
                    // Each remaining root is checked with Smc_onlinepnt (tolerance sign -1)
                    // against the segment's extent. A failing root is removed and i is stepped
                    // back, so the root shifted into its slot is checked too.
                    i = ((short)(0));
                    for (; (i <= (numroots - 1)); i = (short)((i + 1))) {
                        __globalcontext.Sm3cnc.Smc_getsplinepnt(auxpt, pgSpline, roots[i], globalContext);
                        if (!(__globalcontext.Sm3cnc.Smc_onlinepnt(pg1, auxpt, ((short)(-1)), globalContext))) {
                            k = i;
                            for (; (k <= (numroots - 2)); k = (short)((k + 1))) {
                                roots[k] = roots[k + 1];
                            }
                            i = ((short)((i - 1)));
                            numroots = ((short)((numroots - 1)));
                        }
                    }
                    // No root survived, so no crossing lies on both elements.
                    if ((numroots == ((short)(0)))) {
                        __returnvalue = true;
                        goto _SMC_INTERSECSPLINE__;
                    }
                    // iDir 1 takes the first stored root; any other value takes the last one.
                    if ((iDir == 1)) {
                        pvS.dx = roots[0];
                    }
                    else {
                        pvS.dx = roots[(numroots - 1)];
                    }
                }
                else if (((pg1.imovetype == ((short)(2))) 
                            || (pg1.imovetype == ((short)(3))))) {
                    // Arc case: the spline's constant terms are taken relative to the arc center
                    // (pg1.dp1, pg1.dp2).
                    xd = (pgSpline.dp4 - pg1.dp1);
                    yd = (pgSpline.dp8 - pg1.dp2);
                    // The degree-6 polynomial combines the spline coefficients, the shifted
                    // constants and pg1.dp3. Its roots in the shrunk spline range are crossings of
                    // the spline with the full circle, so each is still checked against the arc.
                    pol.deg = 6;
                    pol.ad[0] = ((xd * xd) 
                                + (yd * yd) - __globalcontext.Sm3rbase.Sq(pg1.dp3, globalContext));
                    pol.ad[1] = (2 * ((pgSpline.dp3 * xd) 
                                    + (pgSpline.dp7 * yd)));
                    pol.ad[2] = ((2 * ((pgSpline.dp2 * xd) 
                                    + (pgSpline.dp6 * yd))) 
                                + (__globalcontext.Sm3rbase.Sq(pgSpline.dp3, globalContext) 
                                + __globalcontext.Sm3rbase.Sq(pgSpline.dp7, globalContext)));
                    pol.ad[3] = (2 * ((((pgSpline.dp2 * pgSpline.dp3) 
                                    + (pgSpline.dp6 * pgSpline.dp7)) 
                                    + (pgSpline.dp1 * xd)) 
                                    + (pgSpline.dp5 * yd)));
                    pol.ad[4] = (((2 * ((pgSpline.dp1 * pgSpline.dp3) 
                                    + (pgSpline.dp5 * pgSpline.dp7))) 
                                + __globalcontext.Sm3rbase.Sq(pgSpline.dp2, globalContext)) 
                                + __globalcontext.Sm3rbase.Sq(pgSpline.dp6, globalContext));
                    pol.ad[5] = (2 * ((pgSpline.dp1 * pgSpline.dp2) 
                                + (pgSpline.dp5 * pgSpline.dp6)));
                    pol.ad[6] = (__globalcontext.Sm3rbase.Sq(pgSpline.dp1, globalContext) 
                                + __globalcontext.Sm3rbase.Sq(pgSpline.dp5, globalContext));
                    numroots = __globalcontext.Sm3math.Smc_calcroot(pol, roots, (pgSpline.dt1 + __globalcontext.Sm3math.Globals.g_fsmc_cnc_eps), (pgSpline.dt2 
                                    - __globalcontext.Sm3math.Globals.g_fsmc_cnc_eps), globalContext);
                    i = ((short)(0));
                    for (; (i <= (numroots - 1)); i = (short)((i + 1))) {
                        __globalcontext.Sm3cnc.Smc_getsplinepnt(auxpt, pgSpline, roots[i], globalContext);
                        // A root is kept only if its point's angle about pg1, from
                        // Smc_calculateangle, lies within the arc according to
                        // Smc_inintervalangle. Removal works as in the segment case.
                        if (!(__globalcontext.Sm3cnc.Smc_inintervalangle(pg1, __globalcontext.Sm3cnc.Smc_calculateangle(auxpt, pg1, globalContext), ((short)(-1)), globalContext))) {
                            k = i;
                            for (; (k <= (numroots - 2)); k = (short)((k + 1))) {
                                roots[k] = roots[k + 1];
                            }
                            i = ((short)((i - 1)));
                            numroots = ((short)((numroots - 1)));
                        }
                    }
                    if ((numroots == ((short)(0)))) {
                        __returnvalue = true;
                        goto _SMC_INTERSECSPLINE__;
                    }
                    // Selection by iDir matches the segment case.
                    if ((iDir == 1)) {
                        pvS.dx = roots[0];
                    }
                    else {
                        pvS.dx = roots[(numroots - 1)];
                    }
                }
                else if (((pg1.imovetype == ((short)(5))) 
                            || (pg1.imovetype == ((short)(10))))) {
                    // Spline-spline case: vp is the running parameter on pg1. It starts at 0 and
                    // carries over from one start parameter to the next.
                    vp = ((short)(0));
                    // Both splines are converted in place so their bounding boxes can be read from
                    // end values and slopes.
                    __globalcontext.Sm3cnc.Smc_transfsplph(pg1, globalContext);
                    __globalcontext.Sm3cnc.Smc_transfsplph(pgSpline, globalContext);
                    // After the conversion, dp1 and dp2 are the x values at t = 0 and t = 1, and
                    // dp1 + dp3 and dp2 - dp4 are the inner Bézier control values. By the
                    // convex-hull property, the min and max of these four bound x for t between 0
                    // and 1. a and b are pg1's x and y bounds; c and d are pgSpline's.
                    amin = System.Math.Min(System.Math.Min(pg1.dp1, (pg1.dp1 + pg1.dp3)), System.Math.Min(pg1.dp2, (pg1.dp2 - pg1.dp4)));
                    amax = System.Math.Max(System.Math.Max(pg1.dp1, (pg1.dp1 + pg1.dp3)), System.Math.Max(pg1.dp2, (pg1.dp2 - pg1.dp4)));
                    bmin = System.Math.Min(System.Math.Min(pg1.dp5, (pg1.dp5 + pg1.dp7)), System.Math.Min(pg1.dp6, (pg1.dp6 - pg1.dp8)));
                    bmax = System.Math.Max(System.Math.Max(pg1.dp5, (pg1.dp5 + pg1.dp7)), System.Math.Max(pg1.dp6, (pg1.dp6 - pg1.dp8)));
                    cmin = System.Math.Min(System.Math.Min(pgSpline.dp1, (pgSpline.dp1 + pgSpline.dp3)), System.Math.Min(pgSpline.dp2, (pgSpline.dp2 - pgSpline.dp4)));
                    cmax = System.Math.Max(System.Math.Max(pgSpline.dp1, (pgSpline.dp1 + pgSpline.dp3)), System.Math.Max(pgSpline.dp2, (pgSpline.dp2 - pgSpline.dp4)));
                    dmin = System.Math.Min(System.Math.Min(pgSpline.dp5, (pgSpline.dp5 + pgSpline.dp7)), System.Math.Min(pgSpline.dp6, (pgSpline.dp6 - pgSpline.dp8)));
                    dmax = System.Math.Max(System.Math.Max(pgSpline.dp5, (pgSpline.dp5 + pgSpline.dp7)), System.Math.Max(pgSpline.dp6, (pgSpline.dp6 - pgSpline.dp8)));
                    // Smc_transfsplhp is applied to both splines before they are evaluated again
                    // through Smc_getpnt and Smc_gotoclosestpnt below.
                    __globalcontext.Sm3cnc.Smc_transfsplhp(pg1, globalContext);
                    __globalcontext.Sm3cnc.Smc_transfsplhp(pgSpline, globalContext);
                    // Boxes that do not overlap on x or on y mean the curves cannot meet within
                    // those bounds.
                    if (((((amin > cmax) 
                                | (cmin > amax)) 
                                | (bmin > dmax)) 
                                | (dmin > bmax))) {
                        __returnvalue = true;
                        goto _SMC_INTERSECSPLINE__;
                    }
                    // roots now holds three start parameters on pgSpline: dt2, dt1 and the point
                    // three quarters of the way from dt1 to dt2. With dt1 = 0 and dt2 = 1 these
                    // are 1, 0 and 0.75.
                    roots[0] = pgSpline.dt2;
                    roots[1] = pgSpline.dt1;
                    roots[2] = (((3 * pgSpline.dt2) + pgSpline.dt1) 
                                / 4);
                    nCurveAux = ((short)(0));
                    // From each start, up to 500 alternating projections run. The pgSpline point
                    // at tsh is projected onto pg1 to update vp, then the pg1 point at vp is
                    // projected back onto pgSpline to update tsh, and v is the remaining gap.
                    for (; (nCurveAux <= ((short)(2))); nCurveAux = (short)((nCurveAux + 1))) {
                        tsh = roots[nCurveAux];
                        j = ((short)(0));
                        for (; (j <= 499); j = (short)((j + 1))) {
                            __globalcontext.Sm3cnc.Smc_getpnt(auxpt, pgSpline, tsh, globalContext);
                            // Smc_gotoclosestpnt returns its parameter through a DoubleWrapper, so
                            // vp and tsh are copied in and back out around each call.
                            DoubleWrapper __dblwrap_7 = new DoubleWrapper();
                            __dblwrap_7.value = vp;
                            __globalcontext.Sm3cnc.Smc_gotoclosestpnt(pg1, __dblwrap_7, auxpt, globalContext);
                            vp = __dblwrap_7.value;
                            __globalcontext.Sm3cnc.Smc_getpnt(auxpt, pg1, vp, globalContext);
                            DoubleWrapper __dblwrap_8 = new DoubleWrapper();
                            __dblwrap_8.value = tsh;
                            v = __globalcontext.Sm3cnc.Smc_gotoclosestpnt(pgSpline, __dblwrap_8, auxpt, globalContext);
                            tsh = __dblwrap_8.value;
                            // The two curves have met within the tolerance.
                            if ((System.Math.Abs(v) <= __globalcontext.Sm3math.Globals.g_fsmc_cnc_eps)) {
                                // A meeting within the tolerance of either curve's range ends is
                                // rejected, and the next start parameter is tried.
                                if ((((((pg1.dt1 + __globalcontext.Sm3math.Globals.g_fsmc_cnc_eps) > vp) 
                                            | (vp > (pg1.dt2 - __globalcontext.Sm3math.Globals.g_fsmc_cnc_eps))) 
                                            | ((pgSpline.dt1 + __globalcontext.Sm3math.Globals.g_fsmc_cnc_eps) > tsh)) 
                                            | (tsh > (pgSpline.dt2 - __globalcontext.Sm3math.Globals.g_fsmc_cnc_eps)))) {
                                    break;
                                }
                                // Both parameters are returned: the pg1 parameter in dx and the
                                // pgSpline parameter in dy.
                                pvS.dx = vp;
                                pvS.dy = tsh;
                                __returnvalue = false;
                                goto _SMC_INTERSECSPLINE__;
                            }
                            else if (((j > 0) 
                                        & ((tshp == tsh) 
                                        & (tp == vp)))) {
                                // Both parameters repeating exactly from the previous step means
                                // the iteration has stalled without meeting, so the next start is
                                // tried.
                                break;
                            }
                            // tp and tshp store this step's parameters for the repetition test.
                            // They begin at 0, and the j > 0 guard skips the test on the first
                            // step.
                            tshp = tsh;
                            tp = vp;
                        }
                    }
                    // No start parameter led to a valid meeting point.
                    __returnvalue = true;
                    goto _SMC_INTERSECSPLINE__;
                }
                else {
                    __returnvalue = true;
                    goto _SMC_INTERSECSPLINE__;
                }
                // Segment and arc branches that kept at least one root reach here and report
                // success.
                __returnvalue = false;
                goto _SMC_INTERSECSPLINE__;
                _SMC_INTERSECSPLINE__ :
                return __returnvalue;
            }
            
            /// <summary>
            /// For the listed imovetype values, sets pg.pistartpos from the element's point at
            /// parameter 0 via Smc_getpnt, copying z only when b3dmode is set. Other kinds keep
            /// pistartpos unchanged. Always returns true.
            /// </summary>
            public bool Smc_calcstartpnt(Smc_geoinfo pg, IGlobalContext globalContext) {
                __GlobalContext __globalcontext = ((__GlobalContext)(globalContext));
                bool __returnvalue = default(bool);
                Smc_vector3d pvStart = new Smc_vector3d(globalContext);
                if ((((((((pg.imovetype == ((short)(2))) 
                            || (pg.imovetype == ((short)(3)))) 
                            || (pg.imovetype == ((short)(5)))) 
                            || (pg.imovetype == ((short)(8)))) 
                            || (pg.imovetype == ((short)(9)))) 
                            || (pg.imovetype == ((short)(10)))) 
                            || (pg.imovetype == ((short)(11))))) {
                    __globalcontext.Sm3cnc.Smc_getpnt(pvStart, pg, 0, globalContext);
                    pg.pistartpos.dx = pvStart.dx;
                    pg.pistartpos.dy = pvStart.dy;
                    if (pg.b3dmode) {
                        pg.pistartpos.dz = pvStart.dz;
                    }
                }
                __returnvalue = true;
                goto _SMC_CALCSTARTPNT__;
                _SMC_CALCSTARTPNT__ :
                return __returnvalue;
            }
        }
    }
}
