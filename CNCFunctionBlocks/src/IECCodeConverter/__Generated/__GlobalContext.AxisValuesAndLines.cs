/*
 * Geometry helpers for CNC path segments: reading, writing and comparing single axis values of a
 * position record, adjusting the orientation-rate fields da3 to da5 on neighbouring segments, and
 * finding where a following segment crosses the end of a line or an arc in the XY plane. Callers
 * pass geometry records (start position, end position, length, move type and arc parameters) that
 * the methods read or change in place. Segment methods that need other helpers cast the shared
 * global context to reach Sm3cnc, Sm3math and Sm3rbase. Smc_intersecline is the entry point for
 * intersection, calling the line, angle and interval helpers in turn; in this group of methods,
 * true means no usable crossing and false means the point was stored in pvS.
 */
namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
{
    public partial class __GlobalContext : global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext3, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext2, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext
    {
        public partial class __Sm3cnc
        {
            /// <summary>
            /// Writes per-length rates of the A, B and C axes into da3, da4 and da5 of the start
            /// position (wBits bit 0) and/or the end position (wBits bit 1), but only for the slots
            /// whose wauxdata bits 3, 4 and 5 are set on that same position. For example, A going
            /// from 0 to 10 over dlength 20 gives 0.5 in da3.
            /// </summary>
            public global::System.Boolean Smc_setorientationaxispos(global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo pgi, global::System.Int32 wBits, global::System.Int32 wValue, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
            {
                global::System.Boolean Smc_setorientationaxispos = default(global::System.Boolean);
                // The three rates stay 0.0 unless the block below fills them, so a zero-length
                // segment or any wValue other than 1 writes zeros into the selected slots.
                global::System.Double dn34 = 0.0;
                global::System.Double dn35 = 0.0;
                global::System.Double dn36 = 0.0;
                // The dlength > 0 test keeps the divisions below from running on a zero or
                // negative length.
                if (pgi.dlength > 0.0 && wValue == 1)
                {
                    dn34 = (pgi.pidestpos.da - pgi.pistartpos.da) / pgi.dlength;
                    dn35 = (pgi.pidestpos.db - pgi.pistartpos.db) / pgi.dlength;
                    dn36 = (pgi.pidestpos.dc - pgi.pistartpos.dc) / pgi.dlength;
                }

                // Bit 0 of wBits selects the start position; its own wauxdata bits 3/4/5 then
                // decide which of da3/da4/da5 may be written.
                if (__Predefined.__BitAccess.isBitSet(wBits, 0))
                {
                    if (__Predefined.__BitAccess.isBitSet(pgi.pistartpos.wauxdata, 3))
                        pgi.pistartpos.da3 = dn34;

                    if (__Predefined.__BitAccess.isBitSet(pgi.pistartpos.wauxdata, 4))
                        pgi.pistartpos.da4 = dn35;

                    if (__Predefined.__BitAccess.isBitSet(pgi.pistartpos.wauxdata, 5))
                        pgi.pistartpos.da5 = dn36;
                }

                // Bit 1 of wBits selects the end position, gated the same way by the end
                // position's own wauxdata bits.
                if (__Predefined.__BitAccess.isBitSet(wBits, 1))
                {
                    if (__Predefined.__BitAccess.isBitSet(pgi.pidestpos.wauxdata, 3))
                        pgi.pidestpos.da3 = dn34;

                    if (__Predefined.__BitAccess.isBitSet(pgi.pidestpos.wauxdata, 4))
                        pgi.pidestpos.da4 = dn35;

                    if (__Predefined.__BitAccess.isBitSet(pgi.pidestpos.wauxdata, 5))
                        pgi.pidestpos.da5 = dn36;
                }

                return Smc_setorientationaxispos;
            }

            /// <summary>
            /// Blends the orientation slots where segment pGI1 ends and pGI2 begins, so both sides
            /// of the joint hold the same value. A slot is handled when wauxdata bit 3, 4 or 5 is
            /// set on the start position of either segment.
            /// </summary>
            public global::System.Boolean Smc_middleorientationaxispos(global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo pGI1, global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo pGI2, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
            {
                global::System.Boolean Smc_middleorientationaxispos = default(global::System.Boolean);
                if (__Predefined.__BitAccess.isBitSet(pGI1.pistartpos.wauxdata, 3) || __Predefined.__BitAccess.isBitSet(pGI2.pistartpos.wauxdata, 3))
                {
                    // A zero on either side of the joint forces both sides to zero, so a rate is
                    // never blended with a side that has none.
                    if (pGI1.pidestpos.da3 == 0.0 || pGI2.pistartpos.da3 == 0.0)
                    {
                        pGI1.pidestpos.da3 = 0.0;
                        pGI2.pistartpos.da3 = 0.0;
                    }
                    else
                    {
                        // pGI1's end value becomes the mean of the two, e.g. 2.0 and 4.0 give 3.0.
                        pGI1.pidestpos.da3 = (pGI1.pidestpos.da3 + pGI2.pistartpos.da3) / 2.0;
                        pGI2.pistartpos.da3 = (pGI1.pidestpos.da3 + pGI2.pistartpos.da3) / 2.0;
                    }
                }

                // The same rule is applied to da4 (bit 4) and then to da5 (bit 5), each slot on
                // its own.
                if (__Predefined.__BitAccess.isBitSet(pGI1.pistartpos.wauxdata, 4) || __Predefined.__BitAccess.isBitSet(pGI2.pistartpos.wauxdata, 4))
                {
                    if (pGI1.pidestpos.da4 == 0.0 || pGI2.pistartpos.da4 == 0.0)
                    {
                        pGI1.pidestpos.da4 = 0.0;
                        pGI2.pistartpos.da4 = 0.0;
                    }
                    else
                    {
                        pGI1.pidestpos.da4 = (pGI1.pidestpos.da4 + pGI2.pistartpos.da4) / 2.0;
                        pGI2.pistartpos.da4 = (pGI1.pidestpos.da4 + pGI2.pistartpos.da4) / 2.0;
                    }
                }

                if (__Predefined.__BitAccess.isBitSet(pGI1.pistartpos.wauxdata, 5) || __Predefined.__BitAccess.isBitSet(pGI2.pistartpos.wauxdata, 5))
                {
                    if (pGI1.pidestpos.da5 == 0.0 || pGI2.pistartpos.da5 == 0.0)
                    {
                        pGI1.pidestpos.da5 = 0.0;
                        pGI2.pistartpos.da5 = 0.0;
                        return Smc_middleorientationaxispos;
                    }
                    else
                    {
                        pGI1.pidestpos.da5 = (pGI1.pidestpos.da5 + pGI2.pistartpos.da5) / 2.0;
                        pGI2.pistartpos.da5 = (pGI1.pidestpos.da5 + pGI2.pistartpos.da5) / 2.0;
                    }
                }

                return Smc_middleorientationaxispos;
            }

            /// <summary>
            /// Re-shapes three consecutive segments on each of the A, B and C axes enabled by bits
            /// 3/4/5 of pGI1's start wauxdata. The total axis change, from pGI1's start to pgi3's
            /// end, is split over the three segments in the weights 2·L1 : 3·L2 : 2·L3, where L is
            /// each dlength. New positions are written into pGI2, and its rate goes into
            /// da3/da4/da5. pGI1's end and pgi3's start are then replaced by copies of pGI2's ends
            /// so the chain stays joined.
            /// </summary>
            public global::System.Boolean Smc_sp_2splinesmoothing(global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo pGI1, global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo pGI2, global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo pgi3, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
            {
                global::System.Boolean Smc_sp_2splinesmoothing = default(global::System.Boolean);
                global::System.Double dQ = 0.0;
                global::System.Double dB = 0.0;
                global::System.Double dStart = 0.0;
                global::System.Double dgd3 = 0.0;
                global::System.Double dDest = 0.0;
                global::System.Double dgd4 = 0.0;
                // Both outer lengths divide below, so the whole method does nothing unless both
                // are positive.
                if (pGI1.dlength > 0.0 && pgi3.dlength > 0.0)
                {
                    if (__Predefined.__BitAccess.isBitSet(pGI1.pistartpos.wauxdata, 3))
                    {
                        global::System.Double dgd1 = pGI1.pistartpos.da;
                        dgd4 = pgi3.pidestpos.da;
                        // dQ is one unit share of the total change. With L1 = L2 = L3 = 1, A
                        // starting at 10 and ending at 0, the denominator is 2 + 3 + 2 = 7 and dQ
                        // = 10/7 ≈ 1.429.
                        dQ = (dgd1 - dgd4) / (2.0 * pgi3.dlength / pGI1.dlength + 3.0 * pGI2.dlength / pGI1.dlength + 2.0);
                        // The new end of the middle segment sits 2·(L3/L1)·dQ away from the final
                        // value, so pgi3 takes its 2·L3 share. In the example this gives 0 + 2.857
                        // = 2.857.
                        dDest = dgd4 + 2.0 * pgi3.dlength / pGI1.dlength * dQ;
                        // The new start of the middle segment sits 2·dQ away from the original
                        // start, which is pGI1's 2·L1 share; in the example 10 − 2.857 = 7.143.
                        dStart = dgd1 - 2.0 * dQ;
                        dgd3 = dQ * pgi3.dlength / pGI1.dlength;
                        // dB equals dDest − dStart, the change across the middle segment. In the
                        // example it is −3·1.429 = −4.286, and the three changes −2.857, −4.286
                        // and −2.857 add up to the full −10.
                        dB = -3.0 * dQ * pGI2.dlength / pGI1.dlength;
                        pGI2.pistartpos.da = dStart;
                        pGI2.pidestpos.da = dDest;
                        // Dividing by pGI2's length turns that change into a per-length rate,
                        // which is stored on both ends of the middle segment; in the example,
                        // −4.286.
                        pGI2.pistartpos.da3 = dB / pGI2.dlength;
                        pGI2.pidestpos.da3 = pGI2.pistartpos.da3;
                        // The neighbours get copies instead of shared references, so later edits
                        // to pGI2's positions do not leak into pGI1 or pgi3. Each axis block
                        // repeats this copy, so after the last enabled axis the neighbours carry
                        // all of the updated axes.
                        pGI1.pidestpos = (global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_posinfo)pGI2.pistartpos.__getDeepCopy(globalContext);
                        pgi3.pistartpos = (global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_posinfo)pGI2.pidestpos.__getDeepCopy(globalContext);
                    }

                    // The same split is done for B (bit 4), whose rate goes into da4.
                    if (__Predefined.__BitAccess.isBitSet(pGI1.pistartpos.wauxdata, 4))
                    {
                        global::System.Double dgd2 = pGI1.pistartpos.db;
                        dgd4 = pgi3.pidestpos.db;
                        dQ = (dgd2 - dgd4) / (2.0 * pgi3.dlength / pGI1.dlength + 3.0 * pGI2.dlength / pGI1.dlength + 2.0);
                        dDest = dgd4 + 2.0 * pgi3.dlength / pGI1.dlength * dQ;
                        dStart = dgd2 - 2.0 * dQ;
                        dgd3 = dQ * pgi3.dlength / pGI1.dlength;
                        dB = -3.0 * dQ * pGI2.dlength / pGI1.dlength;
                        pGI2.pistartpos.db = dStart;
                        pGI2.pidestpos.db = dDest;
                        pGI2.pistartpos.da4 = dB / pGI2.dlength;
                        pGI2.pidestpos.da4 = pGI2.pistartpos.da4;
                        pGI1.pidestpos = (global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_posinfo)pGI2.pistartpos.__getDeepCopy(globalContext);
                        pgi3.pistartpos = (global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_posinfo)pGI2.pidestpos.__getDeepCopy(globalContext);
                    }

                    // The same split is done for C (bit 5), whose rate goes into da5.
                    if (__Predefined.__BitAccess.isBitSet(pGI1.pistartpos.wauxdata, 5))
                    {
                        global::System.Double dgd = pGI1.pistartpos.dc;
                        dgd4 = pgi3.pidestpos.dc;
                        dQ = (dgd - dgd4) / (2.0 * pgi3.dlength / pGI1.dlength + 3.0 * pGI2.dlength / pGI1.dlength + 2.0);
                        dDest = dgd4 + 2.0 * pgi3.dlength / pGI1.dlength * dQ;
                        dStart = dgd - 2.0 * dQ;
                        dgd3 = dQ * pgi3.dlength / pGI1.dlength;
                        dB = -3.0 * dQ * pGI2.dlength / pGI1.dlength;
                        pGI2.pistartpos.dc = dStart;
                        pGI2.pidestpos.dc = dDest;
                        pGI2.pistartpos.da5 = dB / pGI2.dlength;
                        pGI2.pidestpos.da5 = pGI2.pistartpos.da5;
                        pGI1.pidestpos = (global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_posinfo)pGI2.pistartpos.__getDeepCopy(globalContext);
                        pgi3.pistartpos = (global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_posinfo)pGI2.pidestpos.__getDeepCopy(globalContext);
                    }
                }

                return Smc_sp_2splinesmoothing;
            }

            /// <summary>
            /// Returns the one coordinate of pi picked by a single-bit axis code: 1 = X, 2 = Y, 4 =
            /// Z, 8 = A, 16 = B, 32 = C, 64 to 2048 = da1 to da6. The bit order matches the one
            /// Smc_posinfoisequal uses for its mask. Any other code, including 0 or a mix of bits
            /// such as 3, returns 0.0.
            /// </summary>
            public global::System.Double Smc_posinfo_getaxisvalue(global::System.Int16 axis, global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_posinfo pi, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
            {
                global::System.Double Smc_posinfo_getaxisvalue = default(global::System.Double);
                if (axis == 1)
                {
                    Smc_posinfo_getaxisvalue = pi.dx;
                }
                else if (axis == 2)
                {
                    Smc_posinfo_getaxisvalue = pi.dy;
                }
                else if (axis == 4)
                {
                    Smc_posinfo_getaxisvalue = pi.dz;
                }
                else if (axis == 8)
                {
                    Smc_posinfo_getaxisvalue = pi.da;
                }
                else if (axis == 16)
                {
                    Smc_posinfo_getaxisvalue = pi.db;
                }
                else if (axis == 32)
                {
                    Smc_posinfo_getaxisvalue = pi.dc;
                }
                else if (axis == 64)
                {
                    Smc_posinfo_getaxisvalue = pi.da1;
                }
                else if (axis == 128)
                {
                    Smc_posinfo_getaxisvalue = pi.da2;
                }
                else if (axis == 256)
                {
                    Smc_posinfo_getaxisvalue = pi.da3;
                }
                else if (axis == 512)
                {
                    Smc_posinfo_getaxisvalue = pi.da4;
                }
                else if (axis == 1024)
                {
                    Smc_posinfo_getaxisvalue = pi.da5;
                }
                else if (axis == 2048)
                {
                    Smc_posinfo_getaxisvalue = pi.da6;
                }

                return Smc_posinfo_getaxisvalue;
            }

            /// <summary>
            /// Writes v into the coordinate of pi picked by the same single-bit axis codes as
            /// Smc_posinfo_getaxisvalue. A code that matches no axis leaves pi untouched, and every
            /// path returns the default false.
            /// </summary>
            public global::System.Boolean Smc_posinfo_setaxisvalue(global::System.Int16 axis, global::System.Double v, global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_posinfo pi, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
            {
                global::System.Boolean Smc_posinfo_setaxisvalue = default(global::System.Boolean);
                if (axis == 1)
                {
                    pi.dx = v;
                    return Smc_posinfo_setaxisvalue;
                }
                else if (axis == 2)
                {
                    pi.dy = v;
                    return Smc_posinfo_setaxisvalue;
                }
                else if (axis == 4)
                {
                    pi.dz = v;
                    return Smc_posinfo_setaxisvalue;
                }
                else if (axis == 8)
                {
                    pi.da = v;
                    return Smc_posinfo_setaxisvalue;
                }
                else if (axis == 16)
                {
                    pi.db = v;
                    return Smc_posinfo_setaxisvalue;
                }
                else if (axis == 32)
                {
                    pi.dc = v;
                    return Smc_posinfo_setaxisvalue;
                }
                else if (axis == 64)
                {
                    pi.da1 = v;
                    return Smc_posinfo_setaxisvalue;
                }
                else if (axis == 128)
                {
                    pi.da2 = v;
                    return Smc_posinfo_setaxisvalue;
                }
                else if (axis == 256)
                {
                    pi.da3 = v;
                    return Smc_posinfo_setaxisvalue;
                }
                else if (axis == 512)
                {
                    pi.da4 = v;
                    return Smc_posinfo_setaxisvalue;
                }
                else if (axis == 1024)
                {
                    pi.da5 = v;
                    return Smc_posinfo_setaxisvalue;
                }
                else if (axis == 2048)
                {
                    pi.da6 = v;
                    return Smc_posinfo_setaxisvalue;
                }

                return Smc_posinfo_setaxisvalue;
            }

            /// <summary>
            /// Compares pi1 and pi2 only on the axes whose bits are set in w: bit 0 = X through bit
            /// 11 = da6, the same order as the axis codes above. The values must be exactly equal,
            /// with no tolerance, so a difference of 1e-12 counts as unequal.
            /// </summary>
            public global::System.Boolean Smc_posinfoisequal(global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_posinfo pi1, global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_posinfo pi2, global::System.Int32 w, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
            {
                global::System.Boolean Smc_posinfoisequal = default(global::System.Boolean);
                // The result starts as true, so a mask of 0 compares nothing and reports equal.
                // Each check can only clear it.
                Smc_posinfoisequal = true;
                if ((__Predefined.__BitAccess.isBitSet(w, 0) && !(pi1.dx == pi2.dx)))
                    Smc_posinfoisequal = false;

                if ((__Predefined.__BitAccess.isBitSet(w, 1) && !(pi1.dy == pi2.dy)))
                    Smc_posinfoisequal = false;

                if ((__Predefined.__BitAccess.isBitSet(w, 2) && !(pi1.dz == pi2.dz)))
                    Smc_posinfoisequal = false;

                if ((__Predefined.__BitAccess.isBitSet(w, 3) && !(pi1.da == pi2.da)))
                    Smc_posinfoisequal = false;

                if ((__Predefined.__BitAccess.isBitSet(w, 4) && !(pi1.db == pi2.db)))
                    Smc_posinfoisequal = false;

                if ((__Predefined.__BitAccess.isBitSet(w, 5) && !(pi1.dc == pi2.dc)))
                    Smc_posinfoisequal = false;

                if ((__Predefined.__BitAccess.isBitSet(w, 6) && !(pi1.da1 == pi2.da1)))
                    Smc_posinfoisequal = false;

                if ((__Predefined.__BitAccess.isBitSet(w, 7) && !(pi1.da2 == pi2.da2)))
                    Smc_posinfoisequal = false;

                if ((__Predefined.__BitAccess.isBitSet(w, 8) && !(pi1.da3 == pi2.da3)))
                    Smc_posinfoisequal = false;

                if ((__Predefined.__BitAccess.isBitSet(w, 9) && !(pi1.da4 == pi2.da4)))
                    Smc_posinfoisequal = false;

                if ((__Predefined.__BitAccess.isBitSet(w, 10) && !(pi1.da5 == pi2.da5)))
                    Smc_posinfoisequal = false;

                if ((__Predefined.__BitAccess.isBitSet(w, 11) && !(pi1.da6 == pi2.da6)))
                    Smc_posinfoisequal = false;

                return Smc_posinfoisequal;
            }

            /// <summary>
            /// Finds, in the XY plane, where the line through pg1's end point along pg1's end
            /// tangent meets the line through pg2's start point along pg2's start tangent. It
            /// returns false and fills pvS only when that point lies behind pg1's end by no more
            /// than pg1's start-to-end distance and lies between pg2's two end points. Every other
            /// case returns true.
            /// </summary>
            public global::System.Boolean Smc_interseclineline(global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo pg1, global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo pg2, global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pvS, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
            {
                // This cast throws InvalidCastException if globalContext is some other
                // IGlobalContext implementation, and the helper calls below depend on it.
                global::PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext context = ((global::PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext)(globalContext));
                global::System.Boolean Smc_interseclineline = default(global::System.Boolean);
                global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d vP1 = new global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d(globalContext);
                global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d vec1 = new global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d(globalContext);
                global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d vP2 = new global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d(globalContext);
                global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d vT1 = new global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d(globalContext);
                global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d vecT2 = new global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d(globalContext);
                global::System.Double dz = 0.0;
                // The parameter 1.0 takes the tangent and point at the end of pg1; 0.0 takes them
                // at the start of pg2. Both tangents are normalised in 2D before they are used.
                context.Sm3cnc.Smc_gettanvec(vT1, pg1, 1.0, globalContext);
                context.Sm3math.Smc_makenormed2d(vT1, globalContext);
                context.Sm3cnc.Smc_getpnt(vP1, pg1, 1.0, globalContext);
                context.Sm3cnc.Smc_gettanvec(vecT2, pg2, 0.0, globalContext);
                context.Sm3math.Smc_makenormed2d(vecT2, globalContext);
                context.Sm3cnc.Smc_getpnt(vP2, pg2, 0.0, globalContext);
                // This is the 2D cross product of the two unit tangents; zero means the lines are
                // parallel and have no single crossing.
                if ((vecT2.dy * vT1.dx - vT1.dy * vecT2.dx == 0.0))
                {
                    return true;
                }

                // Solving vP1 − dz·T1 = vP2 + s·T2 and crossing both sides with T2 leaves dz =
                // ((vP1 − vP2) × T2) / (T1 × T2). This is the distance from pg1's end back along
                // its end tangent to the crossing.
                dz = (vP1.dx * vecT2.dy - vP2.dx * vecT2.dy - vecT2.dx * vP1.dy + vecT2.dx * vP2.dy) / (vecT2.dy * vT1.dx - vT1.dy * vecT2.dx);
                // A negative dz puts the crossing beyond pg1's end. A dz larger than the straight
                // XY distance from pg1's start to its end puts it behind pg1's start.
                if (((dz < 0.0) || (dz > global::System.Math.Sqrt(context.Sm3rbase.Sq(pg1.pidestpos.dx - pg1.pistartpos.dx, globalContext) + context.Sm3rbase.Sq(pg1.pidestpos.dy - pg1.pistartpos.dy, globalContext)))))
                {
                    return true;
                }

                // pvS is written here, before the pg2 check below, so a true result from that
                // check can leave pvS holding this candidate point.
                pvS.dx = vP1.dx - dz * context.Sm3math.Smc_xnormed(vT1, globalContext);
                pvS.dy = vP1.dy - dz * context.Sm3math.Smc_ynormed(vT1, globalContext);
                // vP1 is reused for pg2's end point. Both pg2 end points are then taken relative
                // to the crossing.
                context.Sm3cnc.Smc_getpnt(vP1, pg2, 1.0, globalContext);
                vP1.dx = vP1.dx - pvS.dx;
                vP1.dy = vP1.dy - pvS.dy;
                vP2.dx = vP2.dx - pvS.dx;
                vP2.dy = vP2.dy - pvS.dy;
                // A positive dot product means both ends of pg2 lie on the same side of the
                // crossing, so the crossing is outside pg2.
                if (vP1.dx * vP2.dx + vP1.dy * vP2.dy > 0.0)
                {
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Returns the polar angle, in degrees, of point pvS around the centre (dp1, dp2) of an
            /// arc segment, reduced with Smc_fmod by 360. For example, centre (0,0) and point (0,1)
            /// give atan2 = π/2, which is 90°.
            /// </summary>
            public global::System.Double Smc_calculateangle(global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pvS, global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo pgGI, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
            {
                global::PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext context = ((global::PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext)(globalContext));
                global::System.Double Smc_calculateangle = default(global::System.Double);
                if (pgGI.imovetype == 2 || pgGI.imovetype == 3)
                {
                    Smc_calculateangle = context.Sm3math.Smc_fmod(context.Sm3math.Smc_atan2(pvS.dy - pgGI.dp2, pvS.dx - pgGI.dp1, globalContext) / context.Sm3math.Global_Constants.smc_pi * 180.0, 360.0, globalContext);
                }
                else if (pgGI.imovetype == 8 || pgGI.imovetype == 9)
                {
                    // Move types 8 and 9 subtract dp7 from the raw atan2 result before the degree
                    // conversion, so the angle is measured from that offset instead of from the X
                    // axis.
                    Smc_calculateangle = context.Sm3math.Smc_fmod((context.Sm3math.Smc_atan2(pvS.dy - pgGI.dp2, pvS.dx - pgGI.dp1, globalContext) - pgGI.dp7) / context.Sm3math.Global_Constants.smc_pi * 180.0, 360.0, globalContext);
                }
                else
                {
                    // −1 marks a segment that is not one of the handled arc types.
                    Smc_calculateangle = -1.0;
                }

                return Smc_calculateangle;
            }

            /// <summary>
            /// Tests whether dAngle (in degrees) lies on the arc swept by pg, which starts at dt1
            /// and sweeps dt2. Move types 2/8 sweep toward smaller angles and 3/9 toward larger
            /// ones. The end of the arc is pushed outward by i times the CNC epsilon. Any other
            /// move type returns false.
            /// </summary>
            public global::System.Boolean Smc_inintervalangle(global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo pg, global::System.Double dAngle, global::System.Int16 i, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
            {
                global::PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext context = ((global::PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext)(globalContext));
                global::System.Boolean Smc_inintervalangle = default(global::System.Boolean);
                global::System.Double dAngle1 = 0.0;
                global::System.Double dAngle2 = 0.0;
                global::System.Double dEps = 0.0;
                // A sweep of a full turn or more covers every angle, so no range test is needed.
                if (global::System.Math.Abs(pg.dt2) >= 360.0)
                {
                    return true;
                }

                // With i = 0 there is no tolerance; Smc_intersecline passes 1.
                dEps = context.Sm3math.Globals.g_fsmc_cnc_eps * i;
                dAngle = context.Sm3math.Smc_fmod(dAngle, 360.0, globalContext);
                dAngle1 = context.Sm3math.Smc_fmod(pg.dt1, 360.0, globalContext);
                // Sgn(dt2) pushes the tolerance in the sweep direction, so the end of the arc
                // moves outward and not back into the arc.
                dAngle2 = context.Sm3math.Smc_fmod(pg.dt1 + pg.dt2 + dEps * context.Sm3rbase.Sgn(pg.dt2, globalContext), 360.0, globalContext);
                // For these types the arc runs downward from dAngle1 to dAngle2. When both bounds
                // fall inside one 0–360 turn, the plain test below is enough.
                if ((pg.imovetype == 2 || pg.imovetype == 8))
                {
                    if (((dAngle2 <= dAngle) && (dAngle <= dAngle1)))
                    {
                        return true;
                    }

                    // When dAngle2 is above dAngle1 after reduction, the downward sweep crossed
                    // 0°. The range is then checked in two shifted pieces, with the tolerance
                    // applied to both.
                    if (((dAngle2 > dAngle1) && (((dAngle2 <= dAngle + dEps) && (dAngle <= dAngle1 + 360.0 + dEps)) || ((dAngle2 - 360.0 <= dAngle + dEps) && (dAngle <= dAngle1 + dEps)))))
                    {
                        return true;
                    }
                }
                else if ((pg.imovetype == 3 || pg.imovetype == 9))
                {
                    // For these types the arc runs upward from dAngle1 to dAngle2.
                    if (((dAngle1 <= dAngle) && (dAngle <= dAngle2)))
                    {
                        return true;
                    }

                    // This is the wrap-around case. Example: dt1 = 350 and dt2 = 20 give dAngle1 =
                    // 350 and dAngle2 ≈ 10. An angle of 5 fails the plain test but passes the
                    // second piece, since 350 − 360 = −10 ≤ 5 and 5 ≤ 10.
                    if (((dAngle1 > dAngle2) && (((dAngle1 <= dAngle + dEps) && (dAngle <= dAngle2 + 360.0 + dEps)) || ((dAngle1 - 360.0 <= dAngle + dEps) && (dAngle <= dAngle2 + dEps)))))
                    {
                        return true;
                    }
                }

                return false;
            }

            /// <summary>
            /// Finds where segment pg2, treated as a straight line from its start point along its
            /// end tangent, first crosses segment pg1. Line cases (move types 1 and 100) go to
            /// Smc_interseclineline. For arcs (types 2 and 3) the circle is solved directly. It
            /// returns false with the point in pvS when a crossing is found, and true otherwise,
            /// including for any other move type of pg1.
            /// </summary>
            public global::System.Boolean Smc_intersecline(global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo pg1, global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo pg2, global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pvS, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
            {
                global::PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext context = ((global::PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext)(globalContext));
                global::System.Boolean Smc_intersecline = default(global::System.Boolean);
                global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d vP1 = new global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d(globalContext);
                global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d vec1 = new global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d(globalContext);
                global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d vP2 = new global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d(globalContext);
                global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d vDiff = new global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d(globalContext);
                global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pvVecP1 = new global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d(globalContext);
                global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pvVecP2 = new global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d(globalContext);
                global::System.Double dRadius = 0.0;
                global::System.Double dLamdaS = 0.0;
                global::System.Double dLamdaE = 0.0;
                global::System.Double d = 0.0;
                global::System.Double dDistance = 0.0;
                global::System.Double dAngle = 0.0;
                global::System.Double dAngle1 = 0.0;
                // True is the "no crossing" result; only a found arc crossing or the line helper
                // clears it.
                Smc_intersecline = true;
                if ((pg1.imovetype == 1 || pg1.imovetype == 100))
                {
                    Smc_intersecline = context.Sm3cnc.Smc_interseclineline(pg1, pg2, pvS, globalContext);
                }
                else if ((pg1.imovetype == 2 || pg1.imovetype == 3))
                {
                    // The line uses pg2's start point and the normalised tangent taken at pg2's
                    // end, so pg2 is treated as straight here.
                    context.Sm3cnc.Smc_gettanvec(vec1, pg2, 1.0, globalContext);
                    context.Sm3cnc.Smc_getpnt(vP1, pg2, 0.0, globalContext);
                    context.Sm3cnc.Smc_getpnt(vP2, pg2, 1.0, globalContext);
                    // The circle of pg1 has its centre at (dp1, dp2) and radius dp3.
                    dRadius = pg1.dp3;
                    context.Sm3math.Smc_makenormed2d(vec1, globalContext);
                    vDiff.dx = vP1.dx - pg1.dp1;
                    vDiff.dy = vP1.dy - pg1.dp2;
                    // Putting P = vP1 + λ·u on the circle gives λ² + 2λ(diff·u) + |diff|² − r² =
                    // 0, with diff = vP1 − centre. d is the quarter-discriminant (diff·u)² + r² −
                    // |diff|², and the first three terms expand (diff·u)².
                    d = context.Sm3rbase.Sq(vDiff.dx * vec1.dx, globalContext) + 2.0 * vDiff.dx * vec1.dx * vDiff.dy * vec1.dy + context.Sm3rbase.Sq(vDiff.dy * vec1.dy, globalContext) + dRadius * dRadius - vDiff.dx * vDiff.dx - vDiff.dy * vDiff.dy;
                    // A negative d means the line misses the circle; the method returns with the
                    // result still true and pvS untouched.
                    if (d < 0.0)
                    {
                        return Smc_intersecline;
                    }

                    // λ = −(diff·u) ∓ √d gives the nearer and the farther crossing. Example:
                    // centre (0,0), r = 5, line from (−10,0) along (1,0): diff·u = −10 and d = 100
                    // + 25 − 100 = 25. This gives λS = 5 and λE = 15, the points (−5,0) and (5,0).
                    dDistance = global::System.Math.Sqrt(d);
                    dLamdaS = (-vDiff.dx) * vec1.dx - vDiff.dy * vec1.dy - dDistance;
                    dLamdaE = dLamdaS + 2.0 * dDistance;
                    // dDistance is reused for pg2's straight start-to-end length, which is the
                    // valid range for both λ values.
                    vDiff.dx = vP2.dx - vP1.dx;
                    vDiff.dy = vP2.dy - vP1.dy;
                    dDistance = context.Sm3math.Smc_norm2d(vDiff, globalContext);
                    // −1 marks a root as rejected. A crossing before pg2's start or beyond its end
                    // does not count.
                    if (((dLamdaS < 0.0) || (dLamdaS > dDistance)))
                    {
                        dLamdaS = -1.0;
                    }

                    if (((dLamdaE < 0.0) || (dLamdaE > dDistance)))
                    {
                        dLamdaE = -1.0;
                    }

                    // A crossing that is on the circle but outside pg1's swept angle is also
                    // rejected, with a tolerance of one epsilon.
                    if (dLamdaS != -1.0)
                    {
                        pvVecP1.dx = vP1.dx + dLamdaS * vec1.dx;
                        pvVecP1.dy = vP1.dy + dLamdaS * vec1.dy;
                        dAngle = context.Sm3cnc.Smc_calculateangle(pvVecP1, pg1, globalContext);
                        if (!(context.Sm3cnc.Smc_inintervalangle(pg1, dAngle, 1, globalContext)))
                        {
                            dLamdaS = -1.0;
                        }
                    }

                    if (dLamdaE != -1.0)
                    {
                        pvVecP2.dx = vP1.dx + dLamdaE * vec1.dx;
                        pvVecP2.dy = vP1.dy + dLamdaE * vec1.dy;
                        dAngle1 = context.Sm3cnc.Smc_calculateangle(pvVecP2, pg1, globalContext);
                        if (!(context.Sm3cnc.Smc_inintervalangle(pg1, dAngle1, 1, globalContext)))
                        {
                            dLamdaE = -1.0;
                        }
                    }

                    // When both crossings survive, the one chosen is the one reached first when
                    // sweeping from pg1's start angle dt1. For type 2 the sweep runs downward, so
                    // the distance is dt1 − angle; the other type uses angle − dt1.
                    if (pg1.imovetype == 2)
                    {
                        if (((!(dLamdaS == -1.0)) && ((dLamdaE == -1.0) || (context.Sm3math.Smc_fmod(pg1.dt1 - dAngle, 360.0, globalContext) < context.Sm3math.Smc_fmod(pg1.dt1 - dAngle1, 360.0, globalContext)))))
                        {
                            pvS.__MOVE(pvVecP1, globalContext);
                            Smc_intersecline = false;
                        }
                        else if (dLamdaE != -1.0)
                        {
                            pvS.__MOVE(pvVecP2, globalContext);
                            Smc_intersecline = false;
                        }
                    }
                    else
                    {
                        if (((!(dLamdaS == -1.0)) && ((dLamdaE == -1.0) || (context.Sm3math.Smc_fmod(dAngle - pg1.dt1, 360.0, globalContext) < context.Sm3math.Smc_fmod(dAngle1 - pg1.dt1, 360.0, globalContext)))))
                        {
                            pvS.__MOVE(pvVecP1, globalContext);
                            Smc_intersecline = false;
                        }
                        else if (dLamdaE != -1.0)
                        {
                            pvS.__MOVE(pvVecP2, globalContext);
                            Smc_intersecline = false;
                        }
                    }
                }

                // Other move types of pg1, such as 8 and 9, skip both branches and return the
                // initial true.
                return Smc_intersecline;
            }
        }
    }
}
