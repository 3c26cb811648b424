/*
 * Geometry helpers for the CNC interpolator that work on Smc_geoinfo move objects and Smc_posinfo
 * positions. They build an axis bitmask for a move, reclassify linear moves, and turn a path
 * length into a curve parameter by Newton iteration. They also compute acceleration vectors, build
 * and convert spline coefficient layouts, trim a move at a relative parameter and find the
 * smallest curvature radius of a spline. Several methods change the passed geoinfo in place and
 * then call Smc_calclengthgeo so that dlength matches the changed parameters. Every method takes
 * the global context, and methods reach the other modules and each other through it.
 */
using System;
using System.Linq;

using PELTELOR.ElreVia;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
{
public partial class __GlobalContext : IGlobalContext3
{
  public partial class __Sm3cnc
  {
    /// <summary>
    /// Returns a bitmask of the axes a move touches: bits 0 to 2 for x, y and z, bits 3 to 5 for
    /// da, db and dc, bits 8 to 10 as fallbacks for da3 to da5, and bits 6, 7 and 11 for da1, da2
    /// and da6. Example: a move of a type not listed below from (0,0,0) to (5,0,2) with no other
    /// changes returns 1 + 4 = 5.
    /// </summary>
    public int Smc_getinvolvedaxes(sm3cnc.Smc_geoinfo pg, IGlobalContext globalContext)
    {
      int rval = 0;
      // Move types 2 and 3 always report x and y, plus z only in 3D mode (7 versus 3), without
      // comparing coordinates.
      if (((int)pg.imovetype == 2 || (int)pg.imovetype == 3))
      {
        if ((bool)pg.b3dmode)
        {
          rval = (int)7;
        }
        else
        {
          rval = (int)3;
        }
      }
      else 
      {
        // These types always count as moving x and y only, even if z differs between start and
        // destination.
        if (((int)pg.imovetype == 5 || (int)pg.imovetype == 6 || (int)pg.imovetype == 8 || (int)pg.imovetype == 9))
        {
          rval = (int)3;
        }
        else 
        {
          // Types 10 and 11 always report all three of x, y and z.
          if (((int)pg.imovetype == 10 || (int)pg.imovetype == 11))
          {
            rval = (int)7;
          }
          else 
          {
            // Any other move type sets each of bits 0 to 2 only when start and destination differ.
            // The comparison is exact, with no epsilon, so a rounding difference still counts as
            // movement.
            rval = (int)__BitAccess.setBit((Int32)rval, (Int32)0, (Boolean)(!((double)pg.pistartpos.dx == (double)pg.pidestpos.dx)));
            rval = (int)__BitAccess.setBit((Int32)rval, (Int32)1, (Boolean)(!((double)pg.pistartpos.dy == (double)pg.pidestpos.dy)));
            rval = (int)__BitAccess.setBit((Int32)rval, (Int32)2, (Boolean)(!((double)pg.pistartpos.dz == (double)pg.pidestpos.dz)));
          }
          ;
        }
        ;
      }
      ;
      // Bit 3 is set when da changes, or when either end has a nonzero da3 and bit 3 of its own
      // wauxdata set. Only when none of these holds is bit 8 considered, so bits 3 and 8 are never
      // both set here.
      if ((((double)pg.pistartpos.da != (double)pg.pidestpos.da || ((double)pg.pistartpos.da3 != (double)((int)0) && __BitAccess.isBitSet((Int32)pg.pistartpos.wauxdata, (Int32)3)) || ((double)pg.pidestpos.da3 != (double)((int)0) && __BitAccess.isBitSet((Int32)pg.pidestpos.wauxdata, (Int32)3)))))
      {
        rval = (int)__BitAccess.setBit((Int32)rval, (Int32)3, (Int32)1);
      }
      else if (((double)pg.pistartpos.da3 != (double)pg.pidestpos.da3))
      {
        // Fallback: da3 changed but gave no reason to set bit 3, so the change is reported on bit
        // 8 instead.
        rval = (int)__BitAccess.setBit((Int32)rval, (Int32)8, (Int32)1);
      }
      ;
      // Same pattern as above for db, using da4 and wauxdata bit 4, with bit 9 as the fallback.
      if ((((double)pg.pistartpos.db != (double)pg.pidestpos.db || ((double)pg.pistartpos.da4 != (double)((int)0) && __BitAccess.isBitSet((Int32)pg.pistartpos.wauxdata, (Int32)4)) || ((double)pg.pidestpos.da4 != (double)((int)0) && __BitAccess.isBitSet((Int32)pg.pidestpos.wauxdata, (Int32)4)))))
      {
        rval = (int)__BitAccess.setBit((Int32)rval, (Int32)4, (Int32)1);
      }
      else if (((double)pg.pistartpos.da4 != (double)pg.pidestpos.da4))
      {
        rval = (int)__BitAccess.setBit((Int32)rval, (Int32)9, (Int32)1);
      }
      ;
      // Same pattern for dc, using da5 and wauxdata bit 5, with bit 10 as the fallback.
      if ((((double)pg.pistartpos.dc != (double)pg.pidestpos.dc || ((double)pg.pistartpos.da5 != (double)((int)0) && __BitAccess.isBitSet((Int32)pg.pistartpos.wauxdata, (Int32)5)) || ((double)pg.pidestpos.da5 != (double)((int)0) && __BitAccess.isBitSet((Int32)pg.pidestpos.wauxdata, (Int32)5)))))
      {
        rval = (int)__BitAccess.setBit((Int32)rval, (Int32)5, (Int32)1);
      }
      else if (((double)pg.pistartpos.da5 != (double)pg.pidestpos.da5))
      {
        rval = (int)__BitAccess.setBit((Int32)rval, (Int32)10, (Int32)1);
      }
      ;
      // da1, da2 and da6 have no wauxdata condition, so only an exact start/destination difference
      // sets bits 6, 7 and 11.
      rval = (int)__BitAccess.setBit((Int32)rval, (Int32)6, (Boolean)(!((double)pg.pistartpos.da1 == (double)pg.pidestpos.da1)));
      rval = (int)__BitAccess.setBit((Int32)rval, (Int32)7, (Boolean)(!((double)pg.pistartpos.da2 == (double)pg.pidestpos.da2)));
      rval = (int)__BitAccess.setBit((Int32)rval, (Int32)11, (Boolean)(!((double)pg.pistartpos.da6 == (double)pg.pidestpos.da6)));
      return (int)rval;
    }

    /// <summary>
    /// Reclassifies a type-100 move whose x and y do not change, then refreshes its length. The
    /// return value is false on every path, so callers see the effect only through the changed gi.
    /// </summary>
    public  Boolean Smc_detectaddaxislinpos(sm3cnc.Smc_geoinfo gi, IGlobalContext globalContext)
    {
      __GlobalContext ___GlCtx =  (__GlobalContext)globalContext;
      bool rval;
      ;
      double da;
      rval = false;
      // Only type 100 is examined; any other type leaves gi untouched.
      if (((int)gi.imovetype == 100))
      {
        // The tolerance is the square of g_fSMC_CNC_EPS_RELUCTANT. Each axis is checked on its own
        // against it, not as a Euclidean distance.
        da = (double)((double)___GlCtx.Sm3math.Globals.g_fSMC_CNC_EPS_RELUCTANT * (double)___GlCtx.Sm3math.Globals.g_fSMC_CNC_EPS_RELUCTANT);
        // Both x and y must stay within tolerance before z is looked at.
        if (((double)System.Math.Abs((double)gi.pistartpos.dx - (double)gi.pidestpos.dx) <= (double)da) && ((double)System.Math.Abs((double)gi.pistartpos.dy - (double)gi.pidestpos.dy) <= (double)da))
        {
          // If z is also unchanged the move becomes type 102. If z changed outside 3D mode it
          // becomes 101. If z changed in 3D mode it stays type 100.
          if (((double)System.Math.Abs((double)gi.pistartpos.dz - (double)gi.pidestpos.dz) <= (double)da))
          {
            (gi.imovetype) = 102;
          }
          else if (!(bool)gi.b3dmode)  {
            (gi.imovetype) = 101;
          }
          // The length is recalculated after the type change, so it is computed for whichever type
          // was just chosen.
          ___GlCtx.Sm3cnc.Smc_calclengthgeo(((sm3cnc.Smc_geoinfo)gi), globalContext);
        }
        ;
      }
      ;
      return (Boolean)rval;
    }

    /// <summary>
    /// Turns a type-110 move into a type-100 move, taking its x/y destination from the next object
    /// in the queue that is not type 110. Every object, whether type 110 or not, is then passed to
    /// Smc_detectaddaxislinpos. The return value is always false.
    /// </summary>
    public  Boolean Smc_ipo_checkforblindpos(sm3cnc.Smc_outqueue poq, sm3cnc.Smc_geoinfo pActObj, Boolean bSetStartPos, sm3cnc.Smc_posinfo pisetposition, IGlobalContext globalContext)
    {
      __GlobalContext ___GlCtx =  (__GlobalContext)globalContext;
      bool rval;
      ;
      UInt16 qcount;
      sm3cnc.Smc_geoinfo pObjn;
      UInt16 i;
      rval = false;
      if (((int)pActObj.imovetype == 110))
      {
        // With bSetStartPos, the start position is replaced by a deep copy of pisetposition, so
        // later changes to pisetposition do not reach this object.
        if ((bool)bSetStartPos)
        {
          (pActObj.pistartpos) = (((sm3cnc.Smc_posinfo)pisetposition.__getDeepCopy((IGlobalContext)globalContext)));
        }
        ;
        // The count is masked to 16 bits to fit the UInt16 loop index.
        qcount = (UInt16)(___GlCtx.Sm3cnc.Smc_getcount(((sm3cnc.Smc_outqueue)poq), globalContext) & 65535);
        pObjn = (sm3cnc.Smc_geoinfo)pActObj;
        i = (UInt16)1;
        // Scans from queue index 1 while the current object is still type 110 and entries remain.
        // Example with qcount 3, object 1 of type 110 and object 2 of type 1: the loop fetches
        // object 1, then object 2, then stops at i = 3.
        for (  ; (int)pObjn.imovetype == 110 & (int)i < (int)qcount; i = (UInt16)(((int)i + 1) & 65535))
        {
          pObjn = (sm3cnc.Smc_geoinfo)___GlCtx.Sm3cnc.Smc_getobj(((sm3cnc.Smc_outqueue)poq), i, globalContext);
        }
        ;
        // If every scanned object was type 110, or the queue has at most one entry, the
        // destination keeps its previous x and y. Only x and y are taken over; z and the
        // additional axes stay as they were.
        if (((int)pObjn.imovetype != 110))
        {
          (pActObj.pidestpos.dx) = (((double)pObjn.pistartpos.dx));
          (pActObj.pidestpos.dy) = (((double)pObjn.pistartpos.dy));
        }
        ;
        (pActObj.imovetype) = 100;
        // The length is refreshed after the type is set to 100 and the destination is changed.
        ___GlCtx.Sm3cnc.Smc_calclengthgeo(((sm3cnc.Smc_geoinfo)pActObj), globalContext);
      }
      ;
      sm3cnc.Smc_geoinfo actObj =  (sm3cnc.Smc_geoinfo)pActObj;
      // Runs on every path, so a type-100 move can end up as 101 or 102 in the same call.
      ___GlCtx.Sm3cnc.Smc_detectaddaxislinpos(actObj, globalContext);
      return (Boolean)rval;
    }

    /// <summary>
    /// Finds the spline parameter at which the arc length measured from dt1 equals d times dlength.
    /// It uses Newton iteration starting at tStart. d outside [0,1] returns 0 without iterating.
    /// </summary>
    public  Double Smc_getsplineparam(sm3cnc.Smc_geoinfo pg, Double d, Double tStart, IGlobalContext globalContext)
    {
      __GlobalContext ___GlCtx =  (__GlobalContext)globalContext;
      double rval;
      ;
      double l;
      // polyx is filled by Smc_calcmagnitudeoftangent before the loop and is then read on every
      // iteration.
      sm3math.Smc_polynomial polyx = new sm3math.Smc_polynomial(globalContext);
      double pdiff;
      double dl;
      Int16 it;
      rval = (Double)0;
      if (((double)d < (double)((int)0) || (double)d > (double)((int)1)))
      {
        return (Double)rval;
      }
      ;
      l = (Double) ((double)((double)d * (double)(double)pg.dlength));
      {
        sm3math.Smc_polynomial dummy = polyx;
        ___GlCtx.Sm3cnc.Smc_calcmagnitudeoftangent(((sm3cnc.Smc_geoinfo)pg), (sm3math.Smc_polynomial)dummy, globalContext);
      }
      ;
      // The loop always runs the full gSMC_IPOMAXSPLINEITERATION steps; it has no early exit on
      // convergence.
      for (it = (Int16)1; (int)it <= (int)___GlCtx.Sm3cnc.SoftMotion_CNC_Globals.gSMC_IPOMAXSPLINEITERATION; it++)
      {
        // dl is the length of the spline between dt1 and the current estimate.
        dl = (Double) ((double)___GlCtx.Sm3math.Smc_calclengthspline(((sm3math.Smc_polynomial)polyx), ((double)pg.dt1), ((double)tStart), globalContext));
        // pdiff is the square root of polyx evaluated at tStart, and serves as the derivative of
        // length with respect to the parameter in the Newton step.
        pdiff = (Double) (System.Math.Sqrt((double)___GlCtx.Sm3math.Smc_polynomialvalue(((sm3math.Smc_polynomial)polyx), ((double)tStart), globalContext)));
        // Newton step t := t - (dl - l) / pdiff, clamped to [dt1, dt2]. When pdiff is zero or
        // negative the estimate is reset to dt1, and the remaining iterations continue from there.
        if (((double)pdiff > (double)((int)0)))
        {
          (tStart) = System.Math.Max((double)pg.dt1, System.Math.Min((double)pg.dt2, (double)tStart - ((double)dl - (double)l) / (double)pdiff));
          continue;
        }
        else 
        {
          (tStart) = (((double)pg.dt1));
        }
        ;
      }
      ;
      rval = (Double) tStart;
      return (Double)rval;
    }

    /// <summary>
    /// Finds the end angle dt2, in degrees, at which the length from dt1 equals d times dlength,
    /// using Newton iteration from tStart. pg.dt2 and pg.dlength are changed during the loop and
    /// restored before returning. d outside [0,1] returns 0 before anything is changed.
    /// </summary>
    public  Double Smc_getellipseparam(sm3cnc.Smc_geoinfo pg, Double d, Double tStart, IGlobalContext globalContext)
    {
      __GlobalContext ___GlCtx =  (__GlobalContext)globalContext;
      double rval;
      ;
      double l;
      double pdiff;
      double dl;
      double dt2Save;
      Int16 it;
      rval = (Double)0;
      if (((double)d < (double)((int)0) || (double)d > (double)((int)1)))
      {
        return (Double)rval;
      }
      ;
      l = (Double) ((double)((double)d * (double)(double)pg.dlength));
      // dl and dt2Save keep the original length and end angle so they can be written back after
      // the iteration.
      dl = (Double) ((double)(double)pg.dlength);
      dt2Save = (double)pg.dt2;
      (pg.dt2) = (((double)tStart));
      // Each step sets pg.dt2 to the current estimate and lets Smc_calclengthgeo update
      // pg.dlength, which serves as the current length.
      for (it = (Int16)1; (int)it <= (int)___GlCtx.Sm3cnc.SoftMotion_CNC_Globals.gSMC_IPOMAXSPLINEITERATION; it++)
      {
        ___GlCtx.Sm3cnc.Smc_calclengthgeo(((sm3cnc.Smc_geoinfo)pg), globalContext);
        // pdiff is the length change per radian, built from dp5 and Smc_newcotsf at the current
        // total angle (dt1 + dt2) converted to radians, with dp8 squared minus one as its second
        // argument.
        pdiff = (Double) ((double)pg.dp5 * (double)___GlCtx.Sm3cnc.Smc_newcotsf(((double)pg.dt1 + (double)pg.dt2) / (double)180 * (double)___GlCtx.Sm3math.Global_Constants.smc_pi, (double)___GlCtx.Sm3rbase.Sq(((double)pg.dp8), globalContext) - (double)1, globalContext));
        if (((double)pdiff > (double)((int)0)))
        {
          // For type 8 the step adds and the angle is clamped to [dt2Save, 0]. For other types it
          // subtracts and is clamped to [0, dt2Save]. The divide by pi and multiply by 180 turns
          // the radian step back into degrees.
          if (((int)pg.imovetype == 8))
          {
            (pg.dt2) = System.Math.Min((double)0, System.Math.Max((double)dt2Save, (double)pg.dt2 + ((double)pg.dlength - (double)l) / (double)pdiff / (double)___GlCtx.Sm3math.Global_Constants.smc_pi * (double)180));
          }
          else 
          {
            (pg.dt2) = System.Math.Max((double)0, System.Math.Min((double)dt2Save, (double)pg.dt2 - ((double)pg.dlength - (double)l) / (double)pdiff / (double)___GlCtx.Sm3math.Global_Constants.smc_pi * (double)180));
          }
          ;
          continue;
        }
        else 
        {
          (pg.dt2) = (((int)0));
        }
        ;
      }
      ;
      // The result is read before dt2 and dlength are restored, so the caller gets the solved
      // angle while pg keeps its original geometry.
      rval = (Double) pg.dt2;
      (pg.dt2) = (((double)dt2Save));
      (pg.dlength) = (((double)dl));
      return (Double)rval;
    }

    /// <summary>
    /// Evaluates the cubic Hermite curve on drelpos in [0,1] with end values dA0 and da1 and end
    /// slopes dV0 and dv1, and returns its slope through dSlope. Example: dA0 = 0, da1 = 1, dV0 =
    /// dv1 = 0 gives ac = -2 and bc = 3. At drelpos 0.5 the value is 0.5 and the slope is 1.5.
    /// </summary>
    public  Double Smc_getorientationaxispos(Double drelpos, Double dA0, Double da1, Double dV0, Double dv1, DoubleWrapper dSlope, IGlobalContext globalContext)
    {
      double rval;
      ;
      double ac;
      double bc;
      ;
      (ac) = ((double)dV0 + (double)dv1 + (double)2 * ((double)dA0 - (double)da1));
      (bc) = ((double)3 * ((double)da1 - (double)dA0) - (double)2 * (double)dV0 - (double)dv1);
      // Horner form of ac·s³ + bc·s² + dV0·s + dA0. At s = 1 this gives exactly da1, and at s = 0
      // it gives dA0.
      rval = (Double) ((((double)ac * (double)drelpos + (double)bc) * (double)drelpos + (double)dV0) * (double)drelpos + (double)dA0);
      (dSlope.value) = (((double)3 * (double)ac * (double)drelpos + (double)2 * (double)bc) * (double)drelpos + (double)dV0);
      return (Double)rval;
    }

    /// <summary>
    /// Copies additional-axis values into a position: ax[1] to ax[6] go to da1 to da6, and ax[0]
    /// goes to z only when bApplyZ is set. ax must hold at least seven entries. Always returns
    /// true.
    /// </summary>
    public  Boolean Smc_posinfoapplyaddaxes(Boolean bApplyZ, sm3cnc.Smc_posinfo pi, sm3cnc.Smc_ipo_addaxis[] ax, IGlobalContext globalContext)
    {
      bool rval;
      ;
      if ((bool)bApplyZ)
      {
        (pi.dz) = (((double)ax[0].dval));
      }
      ;
      (pi.da1) = (((double)ax[1].dval));
      (pi.da2) = (((double)ax[2].dval));
      (pi.da3) = (((double)ax[3].dval));
      (pi.da4) = (((double)ax[4].dval));
      (pi.da5) = (((double)ax[5].dval));
      (pi.da6) = (((double)ax[6].dval));
      rval = (Boolean)(((Int32)1 != 0));
      return (Boolean)rval;
    }

    /// <summary>
    /// Counts the set bits among the low 16 bits of w. Example: w = 0x10005 is masked to 5 and
    /// gives 2. The higher bits are ignored.
    /// </summary>
    public  long Smc_countsetbitsw(Int32 w, IGlobalContext globalContext)
    {
      int i;
      long n;
      ;
      n = (long)0;
      i = (int)((int)w & 65535);
      // The mask after each shift keeps i within 16 bits, so the loop ends after at most 16 passes
      // even for negative w.
      for (  ; (int)i != (int)0; i = (int)(i >> 1) & 65535)
      {
        n = (long)(((long)n + (long)(i & 1)) & 4294967295L);
      }
      ;
      return (long)(n & 4294967295L);
    }

    /// <summary>
    /// Resets a position to all-zero coordinates and frame 0, with wauxdata set to 65535 (all low
    /// 16 bits on). Always returns false.
    /// </summary>
    public  Boolean Smc_posinfoinit(sm3cnc.Smc_posinfo pi, IGlobalContext globalContext)
    {
      bool rval = false;
      ;
      (pi.iframeno) = (((int)0));
      (pi.wauxdata) = (((int)65535));
      (pi.dx) = (((int)0));
      (pi.dy) = (((int)0));
      (pi.dz) = (((int)0));
      (pi.da) = (((int)0));
      (pi.db) = (((int)0));
      (pi.dc) = (((int)0));
      (pi.da1) = (((int)0));
      (pi.da2) = (((int)0));
      (pi.da3) = (((int)0));
      (pi.da4) = (((int)0));
      (pi.da5) = (((int)0));
      (pi.da6) = (((int)0));
      return (Boolean)rval;
    }

    /// <summary>
    /// Writes the second derivative of the cubic spline at parameter t: 6·dp1·t + 2·dp2 for x and
    /// 6·dp5·t + 2·dp6 for y. z uses dp9 and dp10 only for type 10; otherwise pv.dz keeps its
    /// previous value. Returns false.
    /// </summary>
    public  Boolean Smc_getsplineaccvec(sm3math.Smc_vector3d pv, sm3cnc.Smc_geoinfo pg, Double t, IGlobalContext globalContext)
    {
      bool rval = false;
      ;
      (pv.dx) = (((double)((double)((double)((double)((double)(int)6 * (double)pg.dp1) * (double)t) + (double)((double)(int)2 * (double)pg.dp2)))));
      (pv.dy) = (((double)((double)((double)((double)((double)(int)6 * (double)pg.dp5) * (double)t) + (double)((double)(int)2 * (double)pg.dp6)))));
      if (((int)pg.imovetype == 10))
      {
        (pv.dz) = (((double)((double)((double)((double)((double)(int)6 * (double)pg.dp9) * (double)t) + (double)((double)(int)2 * (double)pg.dp10)))));
      }
      ;
      return (Boolean)rval;
    }

    /// <summary>
    /// Writes the second derivative of the quintic spline at t, using 20·a·t³ + 12·b·t² + 6·c·t +
    /// 2·d on the four highest coefficients of each axis: dp1 to dp4 for x, dp7 to dp10 for y and
    /// dp13 to dp16 for z. This matches the layout written by Smc_generatespl5. Returns false.
    /// </summary>
    public  Boolean Smc_getspline5accvec(sm3math.Smc_vector3d pv, sm3cnc.Smc_geoinfo pg, Double t, IGlobalContext globalContext)
    {
      bool rval = false;
      ;
      (pv.dx) = (((double)((double)((double)((double)((double)((double)((double)((double)((double)((double)(int)20 * (double)pg.dp1) * (double)t) + (double)((double)(int)12 * (double)pg.dp2)) * (double)t) + (double)((double)(int)6 * (double)pg.dp3)) * (double)t) + (double)((double)(int)2 * (double)pg.dp4))))));
      (pv.dy) = (((double)((double)((double)((double)((double)((double)((double)((double)((double)((double)(int)20 * (double)pg.dp7) * (double)t) + (double)((double)(int)12 * (double)pg.dp8)) * (double)t) + (double)((double)(int)6 * (double)pg.dp9)) * (double)t) + (double)((double)(int)2 * (double)pg.dp10))))));
      (pv.dz) = (((double)((double)((double)((double)((double)((double)((double)((double)((double)((double)(int)20 * (double)pg.dp13) * (double)t) + (double)((double)(int)12 * (double)pg.dp14)) * (double)t) + (double)((double)(int)6 * (double)pg.dp15)) * (double)t) + (double)((double)(int)2 * (double)pg.dp16))))));
      return (Boolean)rval;
    }

    /// <summary>
    /// Writes the acceleration along the whole move, for t in [0,1], into pv according to the move
    /// type. Types 1, 100 and 120 give zero. Returns false, with a zero vector, for any type not
    /// handled here.
    /// </summary>
    public  Boolean Smc_getaccvec(sm3math.Smc_vector3d pv, sm3cnc.Smc_geoinfo pg, Double t, IGlobalContext globalContext)
    {
      __GlobalContext ___GlCtx =  (__GlobalContext)globalContext;
      bool rval;
      ;
      double fsin;
      double fcos;
      double phi0;
      double Q;
      rval = true;
      (pv.dz) = (((int)0));
      if (((int)pg.imovetype == 1 || (int)pg.imovetype == 100))
      {
        (pv.dx) = (((int)0));
        (pv.dy) = (((int)0));
        if ((bool)pg.b3dmode)
        {
          (pv.dz) = (((int)0));
        }
        ;
      }
      else if (((int)pg.imovetype == 2 || (int)pg.imovetype == 3))
      {
        (phi0) = (((double)pg.dt1 + (double)t * (double)pg.dt2) / (double)180 * (double)___GlCtx.Sm3math.Global_Constants.smc_pi);
        (Q) = ((double)pg.dp3 * (double)___GlCtx.Sm3rbase.Sq((double)pg.dt2 / (double)180 * (double)___GlCtx.Sm3math.Global_Constants.smc_pi, globalContext));
        (pv.dx) = (((double)((double)((double)((double)0 - (double)System.Math.Cos(((double)phi0))) * (double)Q))));
        (pv.dy) = (((double)((double)((double)((double)0 - (double)System.Math.Sin(((double)phi0))) * (double)Q))));
        if (((bool)pg.b3dmode))
        {
          (pv.dz) = (((int)0));
          // In 3D mode the planar vector is mapped through pg.vx, pg.vy and pg.vn into space, with
          // pv as both input and output.
          ___GlCtx.Sm3math.Smc_matrixmult(((sm3math.Smc_vector3d)pg.vx), ((sm3math.Smc_vector3d)pg.vy), ((sm3math.Smc_vector3d)pg.vn), ((sm3math.Smc_vector3d)pv), ((sm3math.Smc_vector3d)pv), globalContext);
        }
        ;
      }
      else if (((int)pg.imovetype == 5 || (int)pg.imovetype == 10))
      {
        (Q) = (((double)((double)pg.dt2 - (double)pg.dt1)));
        ___GlCtx.Sm3cnc.Smc_getsplineaccvec(((sm3math.Smc_vector3d)pv), ((sm3cnc.Smc_geoinfo)pg), ((double)((double)pg.dt1 + (double)((double)t * (double)Q))), globalContext);
        ___GlCtx.Sm3math.Smc_vectormult(((sm3math.Smc_vector3d)pv), ((double)((double)((double)Q * (double)Q))), globalContext);
      }
      else if (((int)pg.imovetype == 11))
      {
        (Q) = (((double)((double)pg.dt2 - (double)pg.dt1)));
        // Same mapping and Q² scaling as above, for the quintic layout.
        ___GlCtx.Sm3cnc.Smc_getspline5accvec(((sm3math.Smc_vector3d)pv), ((sm3cnc.Smc_geoinfo)pg), ((double)((double)pg.dt1 + (double)((double)t * (double)Q))), globalContext);
        ___GlCtx.Sm3math.Smc_vectormult(((sm3math.Smc_vector3d)pv), ((double)((double)((double)Q * (double)Q))), globalContext);
      }
      else if (((int)pg.imovetype == 8 || (int)pg.imovetype == 9))
      {
        (phi0) = (((double)pg.dt1 + (double)t * (double)pg.dt2) / (double)180 * (double)___GlCtx.Sm3math.Global_Constants.smc_pi);
        (Q) = ((double)___GlCtx.Sm3rbase.Sq((double)pg.dt2 / (double)180 * (double)___GlCtx.Sm3math.Global_Constants.smc_pi, globalContext));
        (fsin) = ((double)System.Math.Sin(((double)phi0)) * (double)Q * (double)pg.dp6);
        (fcos) = ((double)System.Math.Cos(((double)phi0)) * (double)Q * (double)pg.dp5);
        (pv.dx) = (((double)0 - (double)fcos) * (double)pg.dp3 + (double)fsin * (double)pg.dp4);
        (pv.dy) = (((double)0 - (double)fsin) * (double)pg.dp3 - (double)fcos * (double)pg.dp4);
      }
      else if (((int)pg.imovetype == 120))
      {
        (pv.dx) = (((int)0));
        (pv.dy) = (((int)0));
      }
      else 
      {
        (pv.dx) = (((int)0));
        (pv.dy) = (((int)0));
        rval = (Boolean)(((Int32)0 != 0));
      }
      ;
      return (Boolean)rval;
    }

    /// <summary>
    /// Shortens a move so that it ends at relative parameter d. The new end point is taken from
    /// Smc_getpnt before any parameter is changed, so it is evaluated on the original geometry. The
    /// length is recomputed at the end.
    /// </summary>
    public  Boolean Smc_cutend(sm3cnc.Smc_geoinfo pg, Double d, IGlobalContext globalContext)
    {
      __GlobalContext ___GlCtx =  (__GlobalContext)globalContext;
      bool rval = false;
      ;
      sm3math.Smc_vector3d v;
      v = (new sm3math.Smc_vector3d((IGlobalContext)globalContext));
      ___GlCtx.Sm3cnc.Smc_getpnt(((sm3math.Smc_vector3d)v), ((sm3cnc.Smc_geoinfo)pg), ((double)d), globalContext);
      (pg.pidestpos.dx) = (((double)v.dx));
      (pg.pidestpos.dy) = (((double)v.dy));
      (pg.pidestpos.dz) = (((double)v.dz));
      // For types 2, 3, 8 and 9, dt2 is a sweep and is scaled by d. Example: dt1 = 30, dt2 = 90, d
      // = 0.5 gives dt2 = 45, ending at 75 degrees. For the other types dt2 is an end parameter:
      // dt1 = 0, dt2 = 1, d = 0.25 gives dt2 = 0.25.
      if (((((int)pg.imovetype == 2 | (int)pg.imovetype == 3) | (int)pg.imovetype == 8) | (int)pg.imovetype == 9))
      {
        (pg.dt2) = (((double)((double)pg.dt2 * (double)d)));
      }
      else 
      {
        (pg.dt2) = (((double)((double)pg.dt1 + (double)((double)d * (double)((double)pg.dt2 - (double)pg.dt1)))));
      }
      ;
      // Types 2 and 3 also scale dp5 by the same factor, in step with the shortened sweep.
      if (((((int)pg.imovetype == 2 | (int)pg.imovetype == 3))))
      {
        (pg.dp5) = (((double)((double)pg.dp5 * (double)d)));
      }
      ;
      ___GlCtx.Sm3cnc.Smc_calclengthgeo(((sm3cnc.Smc_geoinfo)pg), globalContext);
      return (Boolean)rval;
    }

    /// <summary>
    /// Shortens a move so that it starts at relative parameter d, using the start point from
    /// Smc_getpnt on the unmodified geometry, then recomputes the length.
    /// </summary>
    public  Boolean Smc_cutstart(sm3cnc.Smc_geoinfo pg, Double d, IGlobalContext globalContext)
    {
      __GlobalContext ___GlCtx =  (__GlobalContext)globalContext;
      bool rval = false;
      ;
      sm3math.Smc_vector3d v;
      v = (new sm3math.Smc_vector3d((IGlobalContext)globalContext));
      ___GlCtx.Sm3cnc.Smc_getpnt(((sm3math.Smc_vector3d)v), ((sm3cnc.Smc_geoinfo)pg), ((double)d), globalContext);
      (pg.pistartpos.dx) = (((double)v.dx));
      (pg.pistartpos.dy) = (((double)v.dy));
      (pg.pistartpos.dz) = (((double)v.dz));
      // dt1 is updated before dt2 because it needs the old sweep. Example: dt1 = 30, dt2 = 90, d =
      // 0.5 gives dt1 = 75 and dt2 = 45, so the end stays at 120. For the other types only dt1
      // moves and dt2 keeps its value.
      if (((((int)pg.imovetype == 2 | (int)pg.imovetype == 3) | (int)pg.imovetype == 8) | (int)pg.imovetype == 9))
      {
        (pg.dt1) = (((double)((double)pg.dt1 + (double)((double)d * (double)pg.dt2))));
        (pg.dt2) = (((double)((double)pg.dt2 * (double)((double)1 - (double)d))));
      }
      else 
      {
        (pg.dt1) = (((double)((double)pg.dt1 + (double)((double)d * (double)((double)pg.dt2 - (double)pg.dt1)))));
      }
      ;
      // dp4 and dp5 are shifted and scaled the same way as dt1 and dt2, with dp4 updated first for
      // the same reason.
      if (((((int)pg.imovetype == 2 | (int)pg.imovetype == 3))))
      {
        (pg.dp4) = (((double)((double)pg.dp4 + (double)((double)d * (double)pg.dp5))));
        (pg.dp5) = (((double)((double)pg.dp5 * (double)((double)1 - (double)d))));
      }
      ;
      ___GlCtx.Sm3cnc.Smc_calclengthgeo(((sm3cnc.Smc_geoinfo)pg), globalContext);
      return (Boolean)rval;
    }

    /// <summary>
    /// Copies the x, y and z of a position into a vector; the additional axes are ignored. Returns
    /// false.
    /// </summary>
    public  Boolean Smc_posinfotovec(sm3math.Smc_vector3d pv, sm3cnc.Smc_posinfo pi, IGlobalContext globalContext)
    {
      bool rval = false;
      ;
      (pv.dx) = (((double)pi.dx));
      (pv.dy) = (((double)pi.dy));
      (pv.dz) = (((double)pi.dz));
      return (Boolean)rval;
    }

    /// <summary>
    /// Fills the quintic coefficients for t in [0,1] so that position, velocity and acceleration
    /// match px0, pv0, pa0 at t = 0 and px1, pv1, pa1 at t = 1. Per axis the coefficients are
    /// stored highest power first: dp1 to dp6 for x, dp7 to dp12 for y, dp13 to dp18 for z.
    /// Example: from 0 to 1 with all velocities and accelerations zero this gives 6t⁵ - 15t⁴ +
    /// 10t³. The move type and length are not set. Returns false.
    /// </summary>
    public  Boolean Smc_generatespl5(sm3cnc.Smc_geoinfo pg, sm3math.Smc_vector3d px0, sm3math.Smc_vector3d pv0, sm3math.Smc_vector3d pa0, sm3math.Smc_vector3d px1, sm3math.Smc_vector3d pv1, sm3math.Smc_vector3d pa1, IGlobalContext globalContext)
    {
      bool rval = false;
      ;
      (pg.dp6) = (((double)px0.dx));
      (pg.dp12) = (((double)px0.dy));
      (pg.dp18) = (((double)px0.dz));
      (pg.dp5) = (((double)pv0.dx));
      (pg.dp11) = (((double)pv0.dy));
      (pg.dp17) = (((double)pv0.dz));
      (pg.dp4) = (((double)((double)pa0.dx / (double)(int)2)));
      (pg.dp10) = (((double)((double)pa0.dy / (double)(int)2)));
      (pg.dp16) = (((double)((double)pa0.dz / (double)(int)2)));
      (pg.dp3) = (((double)((double)((double)((double)((double)((double)(int)10 * (double)((double)(double)px1.dx - (double)(double)px0.dx)) - (double)((double)(int)6 * (double)pv0.dx)) - (double)((double)(int)4 * (double)pv1.dx)) - (double)((double)1.5 * (double)pa0.dx)) + (double)((double)0.5 * (double)pa1.dx))));
      (pg.dp9) = (((double)((double)((double)((double)((double)((double)(int)10 * (double)((double)(double)px1.dy - (double)(double)px0.dy)) - (double)((double)(int)6 * (double)pv0.dy)) - (double)((double)(int)4 * (double)pv1.dy)) - (double)((double)1.5 * (double)pa0.dy)) + (double)((double)0.5 * (double)pa1.dy))));
      (pg.dp15) = (((double)((double)((double)((double)((double)((double)(int)10 * (double)((double)(double)px1.dz - (double)(double)px0.dz)) - (double)((double)(int)6 * (double)pv0.dz)) - (double)((double)(int)4 * (double)pv1.dz)) - (double)((double)1.5 * (double)pa0.dz)) + (double)((double)0.5 * (double)pa1.dz))));
      (pg.dp2) = (((double)((double)((double)((double)((double)((double)((double)-15 * (double)((double)(double)px1.dx - (double)(double)px0.dx)) + (double)((double)((double)(int)8 * (double)pv0.dx)))) + (double)((double)((double)(int)7 * (double)pv1.dx)))) + (double)((double)((double)1.5 * (double)pa0.dx)) - (double)pa1.dx)));
      (pg.dp8) = (((double)((double)((double)((double)((double)((double)((double)-15 * (double)((double)(double)px1.dy - (double)(double)px0.dy)) + (double)((double)((double)(int)8 * (double)pv0.dy)))) + (double)((double)((double)(int)7 * (double)pv1.dy)))) + (double)((double)((double)1.5 * (double)pa0.dy)) - (double)pa1.dy)));
      (pg.dp14) = (((double)((double)((double)((double)((double)((double)((double)-15 * (double)((double)(double)px1.dz - (double)(double)px0.dz)) + (double)((double)((double)(int)8 * (double)pv0.dz)))) + (double)((double)((double)(int)7 * (double)pv1.dz)))) + (double)((double)((double)1.5 * (double)pa0.dz)) - (double)pa1.dz)));
      (pg.dp1) = (((double)((double)((double)((double)((double)((double)(int)6 * (double)((double)(double)px1.dx - (double)(double)px0.dx)) - (double)((double)(int)3 * (double)pv0.dx)) - (double)((double)(int)3 * (double)pv1.dx)) - (double)((double)0.5 * (double)pa0.dx)) + (double)((double)0.5 * (double)pa1.dx))));
      (pg.dp7) = (((double)((double)((double)((double)((double)((double)(int)6 * (double)((double)(double)px1.dy - (double)(double)px0.dy)) - (double)((double)(int)3 * (double)pv0.dy)) - (double)((double)(int)3 * (double)pv1.dy)) - (double)((double)0.5 * (double)pa0.dy)) + (double)((double)0.5 * (double)pa1.dy))));
      (pg.dp13) = (((double)((double)((double)((double)((double)((double)(int)6 * (double)((double)(double)px1.dz - (double)(double)px0.dz)) - (double)((double)(int)3 * (double)pv0.dz)) - (double)((double)(int)3 * (double)pv1.dz)) - (double)((double)0.5 * (double)pa0.dz)) + (double)((double)0.5 * (double)pa1.dz))));
      (pg.dt1) = (((int)0));
      (pg.dt2) = (((int)1));
      return (Boolean)rval;
    }

    /// <summary>
    /// Rewrites, in place, each axis's four values into cubic coefficients, highest power first.
    /// The values are taken as end values dp1, dp2 and end slopes 3·dp3, 3·dp4 over t in [0,1]. The
    /// conversion only applies to values in the input layout, so a second call gives different
    /// coefficients. x uses dp1 to dp4 and y uses dp5 to dp8. z (dp9 to dp12) is converted only for
    /// type 10. Always returns true.
    /// </summary>
    public  Boolean Smc_transfsplhp(sm3cnc.Smc_geoinfo pg, IGlobalContext globalContext)
    {
      double p0;
      double p1;
      double p2;
      double p3;
      (p0) = (((double)((double)((double)((double)((double)((double)((double)(int)2 * (double)pg.dp1) - (double)((double)(int)2 * (double)pg.dp2)) + (double)((double)(int)3 * (double)pg.dp3)) + (double)((double)(int)3 * (double)pg.dp4))))));
      (p1) = (((double)((double)((double)((double)((double)((double)((double)-3 * (double)pg.dp1) + (double)((double)(int)3 * (double)pg.dp2)) - (double)((double)(int)6 * (double)pg.dp3)) - (double)((double)(int)3 * (double)pg.dp4))))));
      (p2) = (((double)((double)(int)3 * (double)pg.dp3)));
      (p3) = (((double)pg.dp1));
      (pg.dp1) = (((double)p0));
      (pg.dp2) = (((double)p1));
      (pg.dp3) = (((double)p2));
      (pg.dp4) = (((double)p3));
      (p0) = (((double)((double)((double)((double)((double)((double)((double)(int)2 * (double)pg.dp5) - (double)((double)(int)2 * (double)pg.dp6)) + (double)((double)(int)3 * (double)pg.dp7)) + (double)((double)(int)3 * (double)pg.dp8))))));
      (p1) = (((double)((double)((double)((double)((double)((double)((double)-3 * (double)pg.dp5) + (double)((double)(int)3 * (double)pg.dp6)) - (double)((double)(int)6 * (double)pg.dp7)) - (double)((double)(int)3 * (double)pg.dp8))))));
      (p2) = (((double)((double)(int)3 * (double)pg.dp7)));
      (p3) = (((double)pg.dp5));
      (pg.dp5) = (((double)p0));
      (pg.dp6) = (((double)p1));
      (pg.dp7) = (((double)p2));
      (pg.dp8) = (((double)p3));
      if (((int)pg.imovetype == 10))
      {
        (p0) = (((double)((double)((double)((double)((double)((double)((double)(int)2 * (double)pg.dp9) - (double)((double)(int)2 * (double)pg.dp10)) + (double)((double)(int)3 * (double)pg.dp11)) + (double)((double)(int)3 * (double)pg.dp12))))));
        (p1) = (((double)((double)((double)((double)((double)((double)((double)-3 * (double)pg.dp9) + (double)((double)(int)3 * (double)pg.dp10)) - (double)((double)(int)6 * (double)pg.dp11)) - (double)((double)(int)3 * (double)pg.dp12))))));
        (p2) = (((double)((double)(int)3 * (double)pg.dp11)));
        (p3) = (((double)pg.dp9));
        (pg.dp9) = (((double)p0));
        (pg.dp10) = (((double)p1));
        (pg.dp11) = (((double)p2));
        (pg.dp12) = (((double)p3));
      }
      ;
      return (Boolean)(((Int32)1 != 0));
    }

    /// <summary>
    /// Collects parameters in [dt1, dt2] where the polynomial from Smc_calcmagnitudeoftangent has a
    /// stationary point. Only points whose second derivative is above -g_fsmc_cnc_eps are kept. The
    /// kept values are written to afCritical and their number is returned.
    /// </summary>
    public  Int16 Smc_getsplinecriticalpoints(sm3cnc.Smc_geoinfo pg, Double[] afCritical, IGlobalContext globalContext)
    {
      __GlobalContext ___GlCtx =  (__GlobalContext)globalContext;
      int rval;
      ;
      double[] roots = __ArrayCopy.__CREATE_0(new int[] { 11 }, globalContext);
      sm3math.Smc_polynomial p0 = new sm3math.Smc_polynomial(globalContext);
      sm3math.Smc_polynomial p1;
      sm3math.Smc_polynomial p2;
      Int16 imaxroots;
      Int16 ncrit = 0;
      Int16 i;
      {
        sm3math.Smc_polynomial dummy = p0;
        ___GlCtx.Sm3cnc.Smc_calcmagnitudeoftangent(((sm3cnc.Smc_geoinfo)pg), (sm3math.Smc_polynomial)dummy, globalContext);
      }
      ;
      (p1) = (((sm3math.Smc_polynomial)___GlCtx.Sm3math.Smc_derivepolynomial(((sm3math.Smc_polynomial)p0), globalContext)));
      (p2) = (((sm3math.Smc_polynomial)___GlCtx.Sm3math.Smc_derivepolynomial(((sm3math.Smc_polynomial)p1), globalContext)));
      (imaxroots) = System.Math.Min(___GlCtx.Sm3math.Smc_calcroot(((sm3math.Smc_polynomial)p1), ((double[])roots), ((double)pg.dt1), ((double)pg.dt2), globalContext), (Int16)7);
      i = (Int16)0;
      for (  ; (int)i <= (int)((int)imaxroots - (int)1); i++)
      {
        if (((double)___GlCtx.Sm3math.Smc_polynomialvalue(((sm3math.Smc_polynomial)p2), ((double)roots[i]), globalContext) > (double)((double)0 - (double)___GlCtx.Sm3math.Globals.g_fsmc_cnc_eps)))
        {
          afCritical[ncrit] = roots[i];
          ncrit++;
        }
        ;
      }
      ;
      rval = (int)ncrit;
      return (Int16)rval;
    }

    /// <summary>
    /// Returns the smallest curvature radius of a spline of type 5, 10 or 11. It samples 100 evenly
    /// spaced parameters from dt1 to dt2, both ends included, plus the critical points. It returns
    /// 0 when dt2 ≤ dt1.
    /// </summary>
    public  Double Smc_calcsplinemincurvatureradius(sm3cnc.Smc_geoinfo pg, IGlobalContext globalContext)
    {
      __GlobalContext ___GlCtx =  (__GlobalContext)globalContext;
      double rval = 0;
      ;
      sm3math.Smc_vector3d pv = new sm3math.Smc_vector3d(globalContext);
      sm3math.Smc_vector3d pa = new sm3math.Smc_vector3d(globalContext);
      double tanvecl;
      double curv;
      double t;
      Int16 criticalpoint;
      Int16 critpoint;
      double[] critical = __ArrayCopy.__CREATE_0(new int[] { 7 }, globalContext);
      if (((double)pg.dt2 <= (double)pg.dt1))
      {
        return (Double)rval;
      }
      ;
      (rval) = 1e+10;
      Double[] dummy = critical;
      (critpoint) = ___GlCtx.Sm3cnc.Smc_getsplinecriticalpoints(((sm3cnc.Smc_geoinfo)pg), ((double[])dummy), globalContext);
      // Indices 0 to 99 are the even samples with step (dt2 - dt1) / 99. Indices from 100 up read
      // critical[index - 100].
      for (criticalpoint = (Int16)0; (int)criticalpoint <= (int)((int)99 + (int)critpoint); criticalpoint++)
      {
        if (((int)criticalpoint < (int)(int)100))
        {
          (t) = (((double)((double)pg.dt1 + (double)((double)((double)((double)pg.dt2 - (double)pg.dt1) / (double)(int)99) * (double)(int)criticalpoint))));
        }
        else 
        {
          (t) = (((double)critical[(int)criticalpoint - 100]));
        }
        ;
        if (((int)pg.imovetype == 5 || (int)pg.imovetype == 10))
        {
          ___GlCtx.Sm3cnc.Smc_getsplinetanvec(((sm3math.Smc_vector3d)pv), ((sm3cnc.Smc_geoinfo)pg), ((double)t), globalContext);
          ___GlCtx.Sm3cnc.Smc_getsplineaccvec(((sm3math.Smc_vector3d)pa), ((sm3cnc.Smc_geoinfo)pg), ((double)t), globalContext);
        }
        else if (((int)pg.imovetype == 11))
        {
          ___GlCtx.Sm3cnc.Smc_getspline5tanvec(((sm3math.Smc_vector3d)pv), ((sm3cnc.Smc_geoinfo)pg), ((double)t), globalContext);
          ___GlCtx.Sm3cnc.Smc_getspline5accvec(((sm3math.Smc_vector3d)pa), ((sm3cnc.Smc_geoinfo)pg), ((double)t), globalContext);
        }
        ;
        (tanvecl) = (((double)___GlCtx.Sm3math.Smc_scalprod3d(((sm3math.Smc_vector3d)pv), ((sm3math.Smc_vector3d)pv), globalContext)));
        (curv) = (((double)((double)((double)tanvecl * (double)___GlCtx.Sm3math.Smc_scalprod3d(((sm3math.Smc_vector3d)pa), ((sm3math.Smc_vector3d)pa), globalContext)) - (double)System.Math.Pow(((double)___GlCtx.Sm3math.Smc_scalprod3d(((sm3math.Smc_vector3d)pv), ((sm3math.Smc_vector3d)pa), globalContext)), ((double)(int)2)))));
        // Samples with zero curvature are skipped, which also avoids a division by zero.
        if (((double)curv > (double)((int)0)))
        {
          (rval) = System.Math.Min((double)rval, (double)System.Math.Pow(((double)tanvecl), ((double)(int)3)) / (double)curv);
        }
        ;
      }
      ;
      (rval) = (((double)(double)System.Math.Sqrt(((double)rval))));
      return (Double)rval;
    }

    /// <summary>
    /// Returns false only when fUpperLimit is positive and the spline's smallest curvature radius
    /// is below it. A limit of zero or less returns true without computing the radius.
    /// </summary>
    public  Boolean Smc_splinecheckcurvatureradius(sm3cnc.Smc_geoinfo pgo, Double fUpperLimit, IGlobalContext globalContext)
    {
      __GlobalContext ___GlCtx =  (__GlobalContext)globalContext;
      bool rval;
      ;
      (rval) = (((Int32)1 != 0));
      if (((double)fUpperLimit > (double)((int)0) && (double)___GlCtx.Sm3cnc.Smc_calcsplinemincurvatureradius(((sm3cnc.Smc_geoinfo)pgo), globalContext) < (double)fUpperLimit))
      {
        (rval) = (((Int32)0 != 0));
      }
      ;
      return (Boolean)rval;
    }
  }

}

}
