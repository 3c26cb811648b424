/*
 * Plans motion along a queue of path geometry objects and prepares the matching data for
 * additional axes. Smc_determinenextsegment walks the queue forward and backward through
 * Smc_getobj and Smc_getcount to turn the segment's start speed into one deceleration,
 * acceleration or constant-speed segment, scaling velocities by the override and accelerations by
 * the correction factor. Smc_ipo_initaddaxes decodes each object's start and destination with
 * Smc_posinfoextractaddaxes and extends S-profile segments of the additional axes across objects
 * that run on without stopping. The smaller helpers fetch the last queued object, estimate the
 * time left in a segment from its type, and latch help-mark bits crossed by a position range.
 * Methods that need shared helpers or constants reach them by casting the global context to
 * __GlobalContext.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined;
using System.Collections.Generic;
namespace PELTELOR.ElreVia.IECCodeConverter.__Generated {
    public partial class __GlobalContext : IGlobalContext3 {
        public partial class __Sm3cnc
        {
            /// <summary>
            /// Fills pSeg with the next motion segment that starts dPosInStartObj into queue object
            /// iStartObj, taking pSeg.dvelstart as the given start speed. A braking scan runs
            /// first; if it sets no type, the start speed is compared with the object's overridden
            /// velocity to pick acceleration (etype 2) or deceleration (etype 4); if still untyped,
            /// a constant-speed segment (etype 3) is built and trimmed by the braking distance
            /// needed later. Returns 0 when a segment is filled, and returns 1003, 1002 or 1014
            /// early on the cases below.
            /// </summary>
            public int Smc_determinenextsegment(PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_outqueue poqinterndatain, double daccdeccorr, double dcycletime, double dInternOverride, bool bsinglestep, short iStartObj, double dPosInStartObj, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_seg pSeg, IGlobalContext globalContext)
            {
              __GlobalContext __context = (__GlobalContext)globalContext;
              int __RESULT = default(int);
              
              PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo pg = null;
              PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo pg1 = null;
              double dlength = 0;
              double dbrakesum = 0;
              double ddist = 0;
              double dlengthcum = 0;
              double dvq = 0;
              double dvqlimit = 0;
              double dvtemp = 0;
              double dvback = 0;
              short i = 0;
              short j = 0;
              short k = 0;
              bool allequaldecel = false;
              double daccmax = 0;
              double ddecelmax = 0;
              double dvend = 0;
              bool blastvelreset = false;
              
              // A missing segment returns 0 without touching anything.
              if ((object)pSeg == __context.Sm3basic.Math_Globals.null_Renamed) {
                return __RESULT;
              }
              
              // etype 0 means no segment chosen yet; each later phase runs only while etype is
              // still 0.
              dvq = 0;
              pSeg.etype = 0;
              pSeg.djerk = 0;
              
              pg = __context.Sm3cnc.Smc_getobj(poqinterndatain, __ConversionFunctions.INT_TO_UINT(iStartObj), globalContext);
              if ((object)pg == __context.Sm3basic.Math_Globals.null_Renamed) {
                __RESULT = 1003;
                return __RESULT;
              }
              // Only the part of the start object beyond the current position counts, e.g. object
              // length 10 and position 3 leave 7.
              dlength = pg.dlength - dPosInStartObj;
              dlengthcum = dlength;
              daccmax = pg.daccel * daccdeccorr;
              ddecelmax = pg.ddecel * daccdeccorr;
              // dbrakesum accumulates length times corrected deceleration, so stopping from speed
              // v fits while v² ≤ 2·dbrakesum; e.g. 7 length at deceleration 2 gives 14, and start
              // speed 5 (25 ≤ 28) can still stop.
              dbrakesum = dlengthcum * ddecelmax;
              ddist = dlengthcum;
              // allequaldecel stays true only while every scanned object shares the start object's
              // corrected deceleration; ddist then holds the length of that uniform run.
              allequaldecel = true;
              
              // Forward braking scan, ended by a break once the start speed can no longer be
              // forced to brake by any later object.
              for (i = iStartObj; i <= __ConversionFunctions.UINT_TO_INT(__context.Sm3cnc.Smc_getcount(poqinterndatain, globalContext)) - 1; i++) {
                if (i > iStartObj) {
                  pg = __context.Sm3cnc.Smc_getobj(poqinterndatain, __ConversionFunctions.INT_TO_UINT(i), globalContext);
                  dlengthcum = dlengthcum + pg.dlength;
                  dbrakesum = dbrakesum + pg.dlength * pg.ddecel * daccdeccorr;
                  allequaldecel = allequaldecel && (pg.ddecel * daccdeccorr == ddecelmax);
                  if (allequaldecel) {
                    ddist = ddist + pg.dlength;
                  }
                }
                
                // End speed at object i is the stored end velocity scaled by the override, forced
                // to 0 below for the last object or in single step.
                dvend = pg.dvelend * dInternOverride;
                
                if (i == __ConversionFunctions.UINT_TO_INT(__context.Sm3cnc.Smc_getcount(poqinterndatain, globalContext)) - 1) {
                  /* letztes Objekt in der Queue */
                  if (poqinterndatain.bendoflist && (pg.dvelend > 0)) {
                    pg.dvelend = 0;
                    __RESULT = 1002;
                    return __RESULT;
                  }
                  dvend = 0;
                } else if (bsinglestep) {
                  dvend = 0;
                }
                
                // Braking must start now when v0² − vend² exceeds twice the accumulated braking
                // sum. With uniform deceleration the length is (v0² − vend²)/(2·d), e.g. v0 10,
                // vend 4, d 2 gives 21; otherwise braking covers the uniform run and the end speed
                // follows from v² = v0² − 2·d·s, clamped at 0 before the root.
                if ((pSeg.dvelstart > dvend) && (__context.Sm3rbase.Sq(pSeg.dvelstart, globalContext) - __context.Sm3rbase.Sq(dvend, globalContext) > 2 * dbrakesum)) {
                  pSeg.etype = 4;
                  if (allequaldecel) {
                    pSeg.dlength = (__context.Sm3rbase.Sq(pSeg.dvelstart, globalContext) - __context.Sm3rbase.Sq(dvend, globalContext)) / (2 * ddecelmax);
                  } else {
                    pSeg.dlength = ddist;
                  }
                  if (allequaldecel) {
                    pSeg.dvelend = dvend;
                  } else {
                    pSeg.dvelend = System.Math.Sqrt(Math.Max(0, __context.Sm3rbase.Sq(pSeg.dvelstart, globalContext) - 2 * ddecelmax * pSeg.dlength));
                  }
                  pSeg.daccstart = -ddecelmax;
                  pSeg.daccend = -ddecelmax;
                }
                
                // The motion has to stop at the end of object i, so the scan ends here in every
                // branch.
                if (dvend == 0) {
                  // Enough distance remains to stop, so no braking segment is needed yet.
                  if (!(__context.Sm3rbase.Sq(pSeg.dvelstart, globalContext) >= 2 * dbrakesum)) {
                    break;
                  }
                  // v0/d is the time needed to stop; when that is within dcycletime times
                  // g_fsmc_cnc_eps the method returns 1014.
                  if (pSeg.dvelstart / ddecelmax <= dcycletime * __context.Sm3math.Globals.g_fsmc_cnc_eps) {
                    __RESULT = 1014;
                    return __RESULT;
                  }
                  // Brakes over the uniform run; when the stored end velocity of object i is
                  // nonzero, the length is limited to the remaining start-object length and the
                  // end speed is computed from it, else the segment ends at 0.
                  pSeg.etype = 4;
                  pSeg.dlength = ddist;
                  if (allequaldecel) {
                    if (pg.dvelend != 0) {
                      pSeg.dlength = Math.Min(dlength, pSeg.dlength);
                      pSeg.dvelend = System.Math.Sqrt(Math.Max(0, pSeg.dvelstart * pSeg.dvelstart - 2 * pSeg.dlength * ddecelmax));
                    } else {
                      pSeg.dvelend = 0;
                    }
                  } else {
                    pSeg.dvelend = System.Math.Sqrt(Math.Max(0, __context.Sm3rbase.Sq(pSeg.dvelstart, globalContext) - 2 * ddecelmax * pSeg.dlength));
                  }
                  pSeg.daccstart = -ddecelmax;
                  pSeg.daccend = -ddecelmax;
                  break;
                }
                
                // Once v0² is below twice the braking sum, no later object can force braking from
                // here.
                if (__context.Sm3rbase.Sq(pSeg.dvelstart, globalContext) < 2 * dbrakesum) {
                  break;
                }
              }
              
              // pg was moved along by the scan, so the start object is fetched again.
              pg = __context.Sm3cnc.Smc_getobj(poqinterndatain, __ConversionFunctions.INT_TO_UINT(iStartObj), globalContext);
              if ((object)pg == __context.Sm3basic.Math_Globals.null_Renamed) {
                __RESULT = 1003;
                return __RESULT;
              }
              
              if (pSeg.etype == 0) {
                // Acts only when start speed and object velocity differ enough that covering
                // dlength at each speed differs in time by more than dcycletime·g_fsmc_cnc_eps; a
                // zero speed always counts. E.g. length 10 at speeds 5 and 4 gives 10·|0.2 − 0.25|
                // = 0.5.
                if ((pSeg.dvelstart != pg.dvel * dInternOverride)
                    && (pSeg.dvelstart == 0 || pg.dvel * dInternOverride == 0 || dlength * System.Math.Abs(1 / pSeg.dvelstart - 1 / (pg.dvel * dInternOverride)) > dcycletime * __context.Sm3math.Globals.g_fsmc_cnc_eps)) {
                  // Acceleration case: the scan below searches the peak speed dvq reachable before
                  // braking is needed.
                  if (pSeg.dvelstart < pg.dvel * dInternOverride) {
                    dlengthcum = dlength;
                    dvq = pg.dvel * dInternOverride;
                    // A negative dvqlimit marks that no peak limit has been computed yet.
                    dvqlimit = -1;
                    ddecelmax = pg.ddecel * daccdeccorr;
                    daccmax = pg.daccel * daccdeccorr;
                    allequaldecel = true;
                    
                    for (i = iStartObj; i <= __ConversionFunctions.UINT_TO_INT(__context.Sm3cnc.Smc_getcount(poqinterndatain, globalContext)) - 1; i++) {
                      if (i > iStartObj) {
                        pg = __context.Sm3cnc.Smc_getobj(poqinterndatain, __ConversionFunctions.INT_TO_UINT(i), globalContext);
                        dlengthcum = dlengthcum + pg.dlength;
                        // In this scan allequaldecel turns false once acceleration or deceleration
                        // differs from the start object's.
                        if ((ddecelmax != pg.ddecel * daccdeccorr) || (daccmax != pg.daccel * daccdeccorr)) {
                          allequaldecel = false;
                        }
                      }
                      
                      dvend = pg.dvelend * dInternOverride;
                      
                      if (i == __ConversionFunctions.UINT_TO_INT(__context.Sm3cnc.Smc_getcount(poqinterndatain, globalContext)) - 1) {
                        /* letztes Objekt in der Queue */
                        if (dvend != 0) {
                          dvend = 0;
                          blastvelreset = true;
                        }
                      } else if (bsinglestep) {
                        dvend = 0;
                      }
                      
                      // dvtemp is the speed reached by accelerating over the whole cumulative
                      // length: sqrt(v0² + 2·a·L), e.g. v0 0, a 2, L 9 gives 6.
                      dvtemp = System.Math.Sqrt(2 * dlengthcum * daccmax + __context.Sm3rbase.Sq(pSeg.dvelstart, globalContext));
                      
                      // With mixed limits the peak is estimated from the objects before object i
                      // only, and the scan always ends after this branch.
                      if (!allequaldecel) {
                        if (bsinglestep) {
                          dvq = pSeg.dvelstart;
                          break;
                        }
                        dlengthcum = dlengthcum - pg.dlength;
                        dvq = System.Math.Sqrt(__context.Sm3rbase.Sq(pSeg.dvelstart, globalContext) + 2 * daccmax * dlengthcum);
                        if ((dvq > dvqlimit) && (dvqlimit > 0)) {
                          dvq = dvqlimit;
                        }
                        // dbrakesum starts at −dvq²/2 and gains length·deceleration per following
                        // object; the loop leaves k at the first object where braking from dvq
                        // fits or where the chain must stop.
                        dbrakesum = -__context.Sm3rbase.Sq(dvq, globalContext) / 2;
                        
                        for (k = i; k <= __ConversionFunctions.UINT_TO_INT(__context.Sm3cnc.Smc_getcount(poqinterndatain, globalContext)) - 1; k++) {
                          pg1 = __context.Sm3cnc.Smc_getobj(poqinterndatain, __ConversionFunctions.INT_TO_UINT(k), globalContext);
                          if (bsinglestep || pg1.dvelend == 0 || dbrakesum > 0 || k == __ConversionFunctions.UINT_TO_INT(__context.Sm3cnc.Smc_getcount(poqinterndatain, globalContext)) - 1) {
                            break;
                          }
                          dbrakesum = dbrakesum + pg1.dlength * pg1.ddecel * daccdeccorr;
                        }
                        
                        dvback = 0;
                        // Backward pass from k: dvback is the highest speed at the start of object
                        // j that can still brake to min(dvback, dvend), using sqrt(vt² + 2·d·s)
                        // with the remaining length for the start object.
                        for (j = k; j >= iStartObj; j--) {
                          pg1 = __context.Sm3cnc.Smc_getobj(poqinterndatain, __ConversionFunctions.INT_TO_UINT(j), globalContext);
                          dvend = pg1.dvelend * dInternOverride;
                          if (j == __ConversionFunctions.UINT_TO_INT(__context.Sm3cnc.Smc_getcount(poqinterndatain, globalContext)) - 1 || bsinglestep) {
                            dvend = 0;
                          }
                          dvtemp = Math.Min(dvback, dvend);
                          if (j > iStartObj) {
                            dvback = System.Math.Sqrt(__context.Sm3rbase.Sq(dvtemp, globalContext) + 2 * pg1.ddecel * daccdeccorr * pg1.dlength);
                          } else {
                            dvback = System.Math.Sqrt(__context.Sm3rbase.Sq(dvtemp, globalContext) + 2 * pg1.ddecel * daccdeccorr * dlength);
                          }
                          if (j < i) {
                            if (dvtemp >= dvq) {
                              break;
                            }
                            // At the start object, or when the backward limit exceeds dvq, the
                            // peak is where acceleration from v0 meets braking to dvtemp: v² =
                            // (2·L·a·d + v0²·d + vt²·a)/(a + d). With L 10, a = d = 2, v0 = vt = 0
                            // this gives sqrt(20) ≈ 4.47.
                            if (j == iStartObj || dvback > dvq) {
                              dvq = System.Math.Sqrt((2 * dlengthcum * daccmax * ddecelmax + __context.Sm3rbase.Sq(pSeg.dvelstart, globalContext) * ddecelmax + __context.Sm3rbase.Sq(dvtemp, globalContext) * daccmax) / (daccmax + ddecelmax));
                              if ((dvq > dvqlimit) && (dvqlimit > 0)) {
                                dvq = dvqlimit;
                              }
                              break;
                            }
                            // Otherwise object j is dropped from the acceleration distance and dvq
                            // is recomputed for the shorter length.
                            dlengthcum = dlengthcum - pg1.dlength;
                            dvq = System.Math.Sqrt(__context.Sm3rbase.Sq(pSeg.dvelstart, globalContext) + 2 * daccmax * dlengthcum);
                          }
                        }
                        
                        // j falls below iStartObj only when the backward loop runs out without a
                        // break, and then the start speed is kept as the peak.
                        if (j < iStartObj) {
                          dvq = pSeg.dvelstart;
                        }
                        break;
                      }
                      
                      // While the full acceleration still stays below the end speed of object i,
                      // that speed is the peak; otherwise the peak comes from meeting braking to
                      // dvend and tightens dvqlimit, capped by the object's velocity.
                      if ((dvqlimit < 0) && (dvtemp < dvend)) {
                        dvq = dvtemp;
                      } else {
                        dvtemp = System.Math.Sqrt((2 * dlengthcum * daccmax * ddecelmax + __context.Sm3rbase.Sq(pSeg.dvelstart, globalContext) * ddecelmax + __context.Sm3rbase.Sq(dvend, globalContext) * daccmax) / (daccmax + ddecelmax));
                        if ((dvqlimit < 0) || (dvtemp < dvqlimit)) {
                          dvqlimit = Math.Min(dvtemp, pg.dvel * dInternOverride);
                        }
                        dvq = dvqlimit;
                      }
                      
                      // Ends the scan when the motion must stop here, when the length exceeds what
                      // accelerating to dvqlimit and braking from it need, or in single step once
                      // braking within the length is possible.
                      if (dvend == 0
                          || (dvqlimit >= 0 && 2 * dlengthcum > (__context.Sm3rbase.Sq(dvqlimit, globalContext) - __context.Sm3rbase.Sq(pSeg.dvelstart, globalContext)) / daccmax + __context.Sm3rbase.Sq(dvqlimit, globalContext) / ddecelmax)
                          || (bsinglestep && __context.Sm3rbase.Sq(pSeg.dvelstart, globalContext) <= 2 * dlengthcum * ddecelmax)) {
                        break;
                      }
                    }
                    
                    // i equals the count only when the loop ran off the queue end, and in that
                    // case, as in single step, dvq is also capped by the peak that still allows
                    // braking to 0.
                    if (bsinglestep || i == __ConversionFunctions.UINT_TO_INT(__context.Sm3cnc.Smc_getcount(poqinterndatain, globalContext))) {
                      dvq = Math.Min(dvq, System.Math.Sqrt((2 * dlengthcum * daccmax * ddecelmax + __context.Sm3rbase.Sq(pSeg.dvelstart, globalContext) * ddecelmax) / (daccmax + ddecelmax)));
                    }
                    
                    pg = __context.Sm3cnc.Smc_getobj(poqinterndatain, __ConversionFunctions.INT_TO_UINT(iStartObj), globalContext);
                    
                    // No acceleration segment when the gain is at most
                    // daccmax·dcycletime·g_fsmc_cnc_eps, or after a forced last-object stop with a
                    // gain under 10 percent, e.g. v0 5 and dvq 5.4; etype then stays 0 for the
                    // constant phase.
                    if ((pSeg.dvelstart > 0)
                        && ((dvq - pSeg.dvelstart <= daccmax * dcycletime * __context.Sm3math.Globals.g_fsmc_cnc_eps) || (blastvelreset && dvq < pSeg.dvelstart * 1.1))) {
                      pSeg.etype = 0;
                    } else {
                      pSeg.etype = 2;
                      // Length needed to accelerate is (dvq² − v0²)/(2·a), e.g. v0 2, dvq 4, a 2
                      // gives 3.
                      pSeg.dlength = (__context.Sm3rbase.Sq(dvq, globalContext) - __context.Sm3rbase.Sq(pSeg.dvelstart, globalContext)) / (2 * daccmax);
                      pSeg.dvelend = dvq;
                      pSeg.daccstart = daccmax;
                      pSeg.daccend = daccmax;
                    }
                  } else {
                    // Start speed above the object velocity: decelerate down to it over (v0² −
                    // v²)/(2·d).
                    pSeg.etype = 4;
                    pSeg.dlength = (__context.Sm3rbase.Sq(pSeg.dvelstart, globalContext) - __context.Sm3rbase.Sq(pg.dvel * dInternOverride, globalContext)) / (2 * ddecelmax);
                    pSeg.dvelend = pg.dvel * dInternOverride;
                    pSeg.daccstart = -ddecelmax;
                    pSeg.daccend = -ddecelmax;
                  }
                } else {
                  // Speeds count as equal, so the start speed is set exactly to the object
                  // velocity for the exact comparisons of the constant phase.
                  pSeg.dvelstart = pg.dvel * dInternOverride;
                }
              }
              
              if (pSeg.etype == 0) {
                pSeg.etype = 3;
                pSeg.dvelend = pSeg.dvelstart;
                if (pSeg.dvelstart == 0) {
                  // A zero start speed becomes g_fsmc_cnc_eps/dcycletime, capped by the object
                  // velocity, so the constant segment still moves.
                  pSeg.dvelstart = Math.Min(__context.Sm3math.Globals.g_fsmc_cnc_eps / dcycletime, pg.dvel * dInternOverride);
                }
                pSeg.daccstart = 0;
                pSeg.daccend = 0;
                dlengthcum = dlength;
                ddecelmax = pg.ddecel * daccdeccorr;
                daccmax = pg.daccel * daccdeccorr;
                
                // Extends the constant segment over following objects with exactly the same
                // overridden velocity; the decrement leaves i at the last matching object.
                for (i = iStartObj; i <= __ConversionFunctions.UINT_TO_INT(__context.Sm3cnc.Smc_getcount(poqinterndatain, globalContext)) - 1; i++) {
                  if (i > iStartObj) {
                    pg = __context.Sm3cnc.Smc_getobj(poqinterndatain, __ConversionFunctions.INT_TO_UINT(i), globalContext);
                    if (pg.dvel * dInternOverride != pSeg.dvelstart) {
                      i--;
                      break;
                    }
                    dlengthcum = dlengthcum + pg.dlength;
                  }
                  dvend = pg.dvelend * dInternOverride;
                  if (i == __ConversionFunctions.UINT_TO_INT(__context.Sm3cnc.Smc_getcount(poqinterndatain, globalContext)) - 1 || bsinglestep) {
                    dvend = 0;
                  }
                  pSeg.dlength = dlengthcum;
                  // Stops extending at an object where the motion must stop, where the end speed
                  // differs from the constant speed, or where braking from it still fits in single
                  // step or at the queue end.
                  if (((bsinglestep || i == __ConversionFunctions.UINT_TO_INT(__context.Sm3cnc.Smc_getcount(poqinterndatain, globalContext)) - 1) && __context.Sm3rbase.Sq(pSeg.dvelstart, globalContext) <= 2 * ddecelmax * dlengthcum)
                      || pSeg.dvelstart != dvend || dvend == 0) {
                    break;
                  }
                }
                
                dvtemp = 0;
                // Leaves k at the object where the deceleration·length summed past i exceeds v0²,
                // or where the chain must stop.
                for (k = i; k <= __ConversionFunctions.UINT_TO_INT(__context.Sm3cnc.Smc_getcount(poqinterndatain, globalContext)) - 1; k++) {
                  pg1 = __context.Sm3cnc.Smc_getobj(poqinterndatain, __ConversionFunctions.INT_TO_UINT(k), globalContext);
                  if (bsinglestep || pg1.dvelend == 0 || k == __ConversionFunctions.UINT_TO_INT(__context.Sm3cnc.Smc_getcount(poqinterndatain, globalContext)) - 1) {
                    break;
                  }
                  if (k > i) {
                    dvtemp = dvtemp + pg1.ddecel * pg1.dlength * daccdeccorr;
                    if (dvtemp > __context.Sm3rbase.Sq(pSeg.dvelstart, globalContext)) {
                      break;
                    }
                  }
                }
                
                dvback = 0;
                // Backward pass as in the acceleration case, shortening the constant length by
                // whatever the later braking needs.
                for (j = k; j >= iStartObj; j--) {
                  pg1 = __context.Sm3cnc.Smc_getobj(poqinterndatain, __ConversionFunctions.INT_TO_UINT(j), globalContext);
                  dvend = pg1.dvelend * dInternOverride;
                  if (j == __ConversionFunctions.UINT_TO_INT(__context.Sm3cnc.Smc_getcount(poqinterndatain, globalContext)) - 1 || bsinglestep) {
                    dvend = 0;
                  }
                  dvtemp = Math.Min(dvback, dvend);
                  if (bsinglestep && j == i) {
                    dvtemp = 0;
                  }
                  if (j > iStartObj) {
                    dvback = System.Math.Sqrt(__context.Sm3rbase.Sq(dvtemp, globalContext) + 2 * pg1.ddecel * pg1.dlength * daccdeccorr);
                  } else {
                    dvback = System.Math.Sqrt(__context.Sm3rbase.Sq(dvtemp, globalContext) + 2 * pg1.ddecel * dlength * daccdeccorr);
                  }
                  if (j <= i) {
                    if (dvback >= pSeg.dvelstart || j == iStartObj) {
                      if (dvtemp < pSeg.dvelstart) {
                        // The braking distance (v0² − vt²)/(2·d) is cut from the constant length,
                        // e.g. v0 4, vt 0, d 2 gives 4; the rest is kept at least
                        // dvqlimit·g_fsmc_cnc_eps long.
                        dvqlimit = (__context.Sm3rbase.Sq(pSeg.dvelstart, globalContext) - __context.Sm3rbase.Sq(dvtemp, globalContext)) / (pg1.ddecel * daccdeccorr) / 2;
                        pSeg.dlength = pSeg.dlength - dvqlimit;
                        if (pSeg.dlength < dvqlimit * __context.Sm3math.Globals.g_fsmc_cnc_eps) {
                          pSeg.dlength = dvqlimit * __context.Sm3math.Globals.g_fsmc_cnc_eps;
                        }
                      }
                      break;
                    }
                    // Object j is needed entirely for braking, so its length is removed from the
                    // constant segment.
                    pSeg.dlength = pSeg.dlength - pg1.dlength;
                  }
                }
                
                if (pSeg.dvelstart > 0) {
                  // A moving constant segment lasts at least dcycletime times the higher of start
                  // and end speed times g_fsmc_cnc_eps.
                  pSeg.dlength = Math.Max(dcycletime * Math.Max(pSeg.dvelstart, pSeg.dvelend) * __context.Sm3math.Globals.g_fsmc_cnc_eps, pSeg.dlength);
                }
              }
              
              return __RESULT;
            }
            /// <summary>
            /// Decodes the seven additional axes from packed position info into ax, which must hold
            /// at least seven entries: axis 0 uses mask 4 (bit 2) and dz, and axes 1 to 6 use masks
            /// 64 to 2048 (bits 6 to 11) and da1 to da6. The active flag comes from wauxdata and
            /// the S-profile flag from wsprofile. Always returns true.
            /// </summary>
            public bool Smc_posinfoextractaddaxes(PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_ipo_addaxis[] ax, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_posinfo pi, IGlobalContext globalContext) {
                ax[0].bactive = (pi.wauxdata & 4) != 0;
                ax[0].bsprofile = (pi.wsprofile & 4) != 0;

                ax[1].bactive = (pi.wauxdata & 64) != 0;
                ax[1].bsprofile = (pi.wsprofile & 64) != 0;

                ax[2].bactive = (pi.wauxdata & 128) != 0;
                ax[2].bsprofile = (pi.wsprofile & 128) != 0;

                ax[3].bactive = (pi.wauxdata & 256) != 0;
                ax[3].bsprofile = (pi.wsprofile & 256) != 0;

                ax[4].bactive = (pi.wauxdata & 512) != 0;
                ax[4].bsprofile = (pi.wsprofile & 512) != 0;

                ax[5].bactive = (pi.wauxdata & 1024) != 0;
                ax[5].bsprofile = (pi.wsprofile & 1024) != 0;

                ax[6].bactive = (pi.wauxdata & 2048) != 0;
                ax[6].bsprofile = (pi.wsprofile & 2048) != 0;

                ax[0].dval = pi.dz;
                ax[1].dval = pi.da1;
                ax[2].dval = pi.da2;
                ax[3].dval = pi.da3;
                ax[4].dval = pi.da4;
                ax[5].dval = pi.da5;
                ax[6].dval = pi.da6;
                return true;
            }
            public bool Smc_ipo_initaddaxes(PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo act_object, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_outqueue poqdatain, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_addaxipo[] aaddaxipo, IGlobalContext globalContext)
            {
              __GlobalContext __context = (__GlobalContext)globalContext;
              bool __RESULT = default(bool);
              
              short i = 0;
              int j = 0;
              int iobjcount = 0;
              int iprofcnt = 0;
              int iaxcount = 0;
              PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_ipo_addaxis[] traj = __ArrayCopy.__CREATE_8(new int[]{7}, globalContext);
              for (int traj_i = 0; traj_i < 7; traj_i++) traj[traj_i] = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_ipo_addaxis(globalContext);
              PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_ipo_addaxis[] traje = __ArrayCopy.__CREATE_8(new int[]{7}, globalContext);
              for (int traje_i = 0; traje_i < 7; traje_i++) traje[traje_i] = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_ipo_addaxis(globalContext);
              
              bool[] SegModified = __ArrayCopy.__CREATE_9(new int[]{7}, globalContext);
              bool bisusedprofile = false;
              
              // The low 16 bits of the start position's wauxdata and wsprofile must each exceed 3
              // before any axis is set up; since the axis flags sit at bit 2 and above, that holds
              // once any flag bit is set.
              iprofcnt = act_object.pistartpos.wauxdata & 65535;
              iaxcount = act_object.pistartpos.wsprofile & 65535;
              
              __context.Sm3cnc.Smc_posinfoextractaddaxes(traj, act_object.pistartpos, globalContext);
              __context.Sm3cnc.Smc_posinfoextractaddaxes(traje, act_object.pidestpos, globalContext);
              
              // Each linear additional axis that is active with an S-profile starts a profile
              // segment from its start to its destination value over the object's length; every
              // other axis is reset through Init.
              if ((iprofcnt > 3) && (iaxcount > 3)) {
                for (i = 0; i <= __context.Sm3cnc.SoftMotion_CNC_Constants.smc_num_lin_add_axes - 1; i++) {
                  if (traj[(int)i].bactive && traj[(int)i].bsprofile) {
                    SegModified[(int)i] = aaddaxipo[(int)i].StartSProfileSegment(traj[(int)i].dval, traje[(int)i].dval, act_object.dlength, globalContext);
                  } else {
                    aaddaxipo[(int)i].Init(globalContext);
                    SegModified[(int)i] = false;
                  }
                }
                
                bisusedprofile = true;
                j = 1;
                iobjcount = __context.Sm3cnc.Smc_getcount(poqdatain, globalContext) & 65535;
                
                // Follows objects that run on without stopping while more remain and at least one
                // axis is still being extended; act_object is reassigned only inside this method.
                while ((act_object.dvelend > 0) && (j < iobjcount) && bisusedprofile) {
                  act_object = __context.Sm3cnc.Smc_getobj(poqdatain, (ushort) j, globalContext);
                  j = (j + 1) & 65535;
                  __context.Sm3cnc.Smc_posinfoextractaddaxes(traj, act_object.pistartpos, globalContext);
                  __context.Sm3cnc.Smc_posinfoextractaddaxes(traje, act_object.pidestpos, globalContext);
                  bisusedprofile = false;
                  for (i = 0; i <= __context.Sm3cnc.SoftMotion_CNC_Constants.smc_num_lin_add_axes - 1; i++) {
                    // An axis drops out for good once AddObjectToSProfileSegment returns false or
                    // the axis is no longer active with an S-profile, and the loop ends when no
                    // axis is left.
                    if (SegModified[(int)i]) {
                      if (traj[(int)i].bactive && traj[(int)i].bsprofile) {
                        SegModified[(int)i] = aaddaxipo[(int)i].AddObjectToSProfileSegment(traj[(int)i].dval, traje[(int)i].dval, act_object.dlength, globalContext);
                      } else {
                        SegModified[(int)i] = false;
                      }
                      bisusedprofile = bisusedprofile || SegModified[(int)i];
                    }
                  }
                }
              }
              
              return __RESULT;
            }
            /// <summary>
            /// Returns the last queued object, or null when the queue holds no objects or has no
            /// buffer; the count is read as its low 16 bits.
            /// </summary>
            public PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo Smc_getlastobj(PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_outqueue poq, IGlobalContext globalContext)
            {
              __GlobalContext __context = (__GlobalContext)globalContext;
              
              PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo __RESULT = default(PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo);
              int count = default(int);
              
              count = __context.Sm3cnc.Smc_getcount(poq, globalContext) & 65535;
              if ((count == 0) || (poq.pbybuffer == __context.Sm3basic.Math_Globals.null_Renamed))
              {
                __RESULT = null;
              }
              else
              {
                __RESULT = __context.Sm3cnc.Smc_getobj(poq, (ushort) (count - 1), globalContext);
              }
              return __RESULT;
            }
            /// <summary>
            /// Estimates into dTime the time left in seg from its type. etype 3 uses distance over
            /// speed, dq/dvel. etypes 2 and 4 use (dvelend − dvel)/dAcc, e.g. dvelend 10, dvel 4,
            /// dAcc 2 gives 3, and braking from 6 to 2 at −2 also gives 2. etypes 7 to 10 use
            /// (daccend − dAcc)/djerk. Returns false and leaves dTime untouched for a zero divisor,
            /// a non-positive speed in type 3 or any other type.
            /// </summary>
            public bool Smc_segmentresttime(PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_seg seg, double dq, double dvel, double dAcc, DoubleWrapper dTime, IGlobalContext globalContext)
            {
              bool __RESULT = default(bool);
              
              seg = (PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_seg) seg.__getDeepCopy(globalContext);
              
              __RESULT = false;
              
              switch (seg.etype) {
                case 3:
                  if (dvel > 0) {
                    dTime.value = dq / dvel;
                    __RESULT = true;
                  }
                  break;
                case 2:
                case 4:
                  if (dAcc != 0) {
                    dTime.value = (seg.dvelend - dvel) / dAcc;
                    __RESULT = true;
                  }
                  break;
                case 7:
                case 8:
                case 9:
                case 10:
                  if (seg.djerk != 0) {
                    dTime.value = (seg.daccend - dAcc) / seg.djerk;
                    __RESULT = true;
                  }
                  break;
                default:
                  break;
              }
              
              return __RESULT;
            }
            /// <summary>
            /// Checks the help marks of pg in order until an id of 0; for each mark whose position
            /// lies within start and end inclusive, pi gets the id, so after several hits it holds
            /// the last one. Ids 1 to 32 set bit id−1 in pdw and ids −1 to −32 clear bit −id−1,
            /// e.g. 3 sets the bit of value 4 and −3 clears it; other ids only update pi.
            /// </summary>
            public bool Smc_interpolatorcheckhelpmark(PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo pg, double start, double end, LongWrapper pdw, ShortWrapper pi, IGlobalContext globalContext)
            {
              __GlobalContext __context = (__GlobalContext)globalContext;
              bool __RESULT = default(bool);
              
              short i = default(short);
              short hs = default(short);
              
              for (i = 0; i <= __context.Sm3cnc.SoftMotion_CNC_Constants.max_iposwitches; i++) {
                hs = pg.ihelpid[(int)i];
                
                if (hs == 0) {
                  break;
                }
                
                if ((start <= pg.dhelppos[(int)i]) && (end >= pg.dhelppos[(int)i])) {
                  pi.value = hs;
                  
                  if ((0 < hs) && (hs < 33)) {
                    // Masking with 0xFFFFFFFF keeps pdw within 32 bits, also when bit 31 is set or
                    // cleared through a negative int.
                    pdw.value = (pdw.value | (1 << (hs - 1))) & 0xFFFFFFFFL;
                  } else if ((0 > hs) && (hs > -33)) {
                    pdw.value = pdw.value & ~(1 << (-hs - 1)) & 0xFFFFFFFFL;
                  }
                }
              }
              
              return __RESULT;
            }
        }
    }
}
