/*
 * Plans jerk-limited motion over a stretch of the path queue and turns it into segments.
 * Smc_q_determinenextsegments sums the distance up to the next object that has a safe end
 * velocity. It then calls Smc_q_computeprofile, which picks one of several cases by running the
 * steady-motion block. Smc_q_computeprofileh writes the eight phase boundary times into an array,
 * which Smc_q_convertprofiletosegments turns into at most seven Smc_seg entries plus a terminator.
 * Smc_q_computenosteadyvel and Smc_q_computeminvel handle distances too short to reach the
 * requested peak, and Smc_mergesegments joins adjacent type 8/9 segments that share the same jerk.
 */
namespace _3S.ElreVia.IECCodeConverter.__Generated
{
  public partial class __GlobalContext : _3S.ElreVia.ConvertedIECCode.IGlobalContext3
  {
    public partial class __Sm3cnc
    {
      /// <summary>
      /// Searches for the peak velocity at which psd leaves zero steady distance, bracketed by
      /// (dVU, dQU) and (dVL, dQL). It returns fr.bdone, and psd is left evaluated at the last
      /// candidate, so the caller can read its times and accelerations afterwards.
      /// </summary>
      public bool Smc_q_computenosteadyvel(_3S.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_q_computesteadymotion psd, double dVU, double dQU, double dVL, double dQL, double dEpsQAbs, _3S.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
      {
        __GlobalContext __gContext = (__GlobalContext)globalContext;
		bool bSucceeded = false;
		_3S.ElreVia.IECCodeConverter.__Generated.sm3rbase.FindRoot_RF fr = new _3S.ElreVia.IECCodeConverter.__Generated.sm3rbase.FindRoot_RF(globalContext);
		short iIter = __gContext.Sm3cnc.SoftMotion_CNC_Constants.smc_qprof_max_iterations;
		
		bSucceeded = false;
		// A root is only bracketed if the two residuals have opposite signs; zero or equal signs
		// give false without touching psd.
		if ( ( (dQL * dQU) >= 0 ) )
		{
			return bSucceeded;
		}
		
		fr.benable = true;
		fr.da_in = dVU;
		fr.db_in = dVL;
		fr.dfa_in = dQU;
		fr.dfb_in = dQL;
		fr.depsf = dEpsQAbs;
		// depsx is the tolerance on the velocity, and depsf (dEpsQAbs) is the tolerance on the
		// distance residual.
		fr.depsx = __gContext.Sm3math.Globals.g_fsmc_cnc_eps_xroot;
		fr.__main(globalContext);

		// Each pass evaluates the steady-motion block at the solver's candidate c and feeds back
		// the residual. The pass limit bounds the work if convergence is slow.
		for (; iIter > 0 & !fr.bdone ; iIter--)
		{
			psd.dvmax = fr.c;
			psd.__main(globalContext);
			fr.fc = psd.dqsteady;
			fr.__main(globalContext);
		}
		
		// If the pass limit runs out before bdone is set, the result is false even though psd
		// still holds the last, approximate evaluation.
		bSucceeded = fr.bdone;
		return bSucceeded;
      }
      /// <summary>
      /// Fills padTs[0..7] with absolute phase boundary times: 1 to 3 are the end of jerk-up, the
      /// plateau and the acceleration; 4 is the end of constant velocity; 5 to 7 mirror 1 to 3 for
      /// deceleration. Phases shorter than deps_t get zero length and a zero effective
      /// acceleration.
      /// </summary>
      public void Smc_q_computeprofileh(double dQSteady_In, double dAMaxP_Eff_In, double dAMaxN_Eff_In, double djmax, double dvmax_eff, double dt30, double dt74, double deps_q, double deps_t, double[] padTs, _3S.ElreVia.ConvertedIECCode.DoubleWrapper damaxp_eff, _3S.ElreVia.ConvertedIECCode.DoubleWrapper damaxn_eff, _3S.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
      {
        double dt01 = default(double);
      double dt12 = default(double);
      double dQSteady_Coerced = default(double);
      double dT47 = default(double);
      double dT_F = default(double);
 // Steady distances within deps_q are treated as zero, so tolerance noise adds no cruise phase.
 if ( ( dQSteady_In <= deps_q ) )    
{
   dQSteady_Coerced = 0.0;
}
else
{
   dQSteady_Coerced = dQSteady_In;
 };
 padTs[0] = 0.0;
 if ( ( dt30 <= deps_t ) )    
{
   damaxp_eff.value = 0.0;
   padTs[(int) 1] = 0.0;
   padTs[(int) 2] = 0.0;
   padTs[(int) 3] = 0.0;
}
else
{
   // Example: dAMaxP_Eff_In 2 and djmax 4 give dt01 0.5, so with dt30 3 the times are 0.5, 2.5 and
   // 3.
   dt01 = dAMaxP_Eff_In / djmax;
   damaxp_eff.value = dAMaxP_Eff_In;
   padTs[1] = dt01;
   padTs[2] = dt30 - dt01;
   padTs[3] = dt30;
};

 // Cruise time is the steady distance over the peak velocity, for example 10 / 5 = 2, putting
 // padTs[4] at 5 in the example above.
 dT_F = dQSteady_Coerced / dvmax_eff;
 dT47 = padTs[3] + dT_F;
 padTs[(int) 4] = dT47;
 // Without deceleration, times 5 to 7 collapse onto padTs[4], so later differences measure zero.
 if ( ( dt74 <= deps_t ) )    
{
   damaxn_eff.value = 0.0;
   padTs[5] = dT47;
   padTs[6] = dT47;
   padTs[7] = dT47;
}
else
{
   // Decel times are offsets from padTs[4]; the plateau ends dt12 before the full deceleration
   // time dt74.
   dt12 = dAMaxN_Eff_In / djmax;
   damaxn_eff.value = dAMaxN_Eff_In;
   padTs[5] = dT47 + dt12;
   padTs[6] = dT47 + ( dt74 - dt12 );
   padTs[7] = dT47 + dt74;
};
      }
      /// <summary>
      /// Finds the lowest velocity reachable when braking from dV0 over distance dq, with decel
      /// limit damaxn and jerk djmax. It returns it in dvmin, with the braking time and the peak
      /// decel actually used. It returns false only if neither formula yields a root.
      /// </summary>
      public bool Smc_q_computeminvel(double dq, double dV0, double damaxn, double djmax, _3S.ElreVia.ConvertedIECCode.DoubleWrapper dtmin, _3S.ElreVia.ConvertedIECCode.DoubleWrapper damaxn_eff, _3S.ElreVia.ConvertedIECCode.DoubleWrapper dvmin, _3S.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
      {
        __GlobalContext __gContext = (__GlobalContext)globalContext;
		bool bSucceeded = false;
		_3S.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_polynomial poly = new _3S.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_polynomial(globalContext);
		double[] adRoots = _3S.ElreVia.IECCodeConverter.__Generated.__Predefined.__ArrayCopy.__CREATE_0(new int[]{11}, globalContext);
		short iErr = 0;
		double dt01 = 0;
		double dV1 = 0;
		
		bSucceeded = true;
		// dV1 is the velocity lost by ramping decel up to damaxn and back down with no plateau.
		// dt01 is the speed still left after that, so a positive value means a constant-decel
		// plateau fits.
		dV1 = ( damaxn * damaxn ) / djmax;
		dt01 = dV0 - dV1;
		iErr = 0;
	
		if ( ( dt01 > 0.0 ) )
		{
			
		poly.deg = 2;
		// Braking from dV0 to v with a plateau covers (dV0+v)/2*((dV0-v)/damaxn + damaxn/djmax).
		// Multiplying by 2*damaxn gives v^2 - dV1*v + 2*damaxn*dq - dV0*(dV0+dV1) = 0. Example:
		// damaxn 2, djmax 4, dV0 5, dq 7.5 gives root v = 1.
		poly.ad[0] = ( 2.0 * damaxn ) * dq - dV0 * ( dV1 + dV0 );
		poly.ad[1] = 0 - dV1;
		poly.ad[2] = 1.0;
		
		// Roots are accepted from slightly below zero up to min(dV0, dV0 - dV1); a negative root
		// is clamped to zero below.
		iErr = __gContext.Sm3math.Smc_calcroot(poly,
		adRoots,
		0 - __gContext.Sm3math.Globals.g_fsmc_cnc_eps,
		System.Math.Min(dV0, dt01),
		globalContext
		);
			
			
		}
	
		
		// A positive iErr is treated as the number of roots written to adRoots. If the quadratic
		// was skipped or found nothing, the cubic below is tried. In the example, dtmin = 4/2 +
		// 0.5 = 2.5.
		if ( ( iErr > 0 ) )
		{
			
		dvmin.value = System.Math.Max(0.0, adRoots[0]);
		damaxn_eff.value = damaxn;
		dtmin.value = ( dV0 - dvmin.value ) / damaxn + ( damaxn / djmax );
			
		}
		else
		{poly.deg = 3;
		// Without a plateau, with x = sqrt(dV0 - v) the peak decel is sqrt(djmax)*x. The distance
		// is (2*dV0 - x^2)*x/sqrt(djmax), giving x^3 - 2*dV0*x + dq*sqrt(djmax) = 0.
		poly.ad[0] = dq * System.Math.Sqrt(djmax);
		poly.ad[1] = -2.0 * dV0;
		poly.ad[2] = 0.0;
		poly.ad[3] = 1.0;
		
		iErr = __gContext.Sm3math.Smc_calcroot(poly,
		adRoots,
		0.0,
		System.Math.Min(System.Math.Sqrt(dV0), System.Math.Sqrt(dV1)) + __gContext.Sm3math.Globals.g_fsmc_cnc_eps,
		globalContext
		);
	
		// Takes the entry at iErr - 1 and converts x back to a velocity with v = dV0 - x^2,
		// clamped at zero.
		if ( ( iErr > 0 ) )
		{dvmin.value = System.Math.Max(0.0, dV0 - __gContext.Sm3rbase.Sq(adRoots[(int) ( iErr - 1 )],
		globalContext
		));
		// The effective decel is below damaxn here, and the triangular ramp takes twice its rise
		// time.
		damaxn_eff.value = System.Math.Sqrt(djmax * ( dV0 - dvmin.value ));
		dtmin.value = ( 2.0 * damaxn_eff.value ) / djmax;
		}
		else
		{
			bSucceeded = false;
		}
	
			
		}
	
		return bSucceeded;
      }
      /// <summary>
      /// Plans a point-to-point profile over distance dq from dV0 to dv1. It returns 0 with padTs
      /// and the effective values filled, 1008 for out-of-range inputs, or 1011 when no fitting
      /// peak or end velocity is found.
      /// </summary>
      public int Smc_q_computeprofile(double dvmax, double damaxp, double damaxn, double djmax, double dq, double dV0,double dv1, double[] padTs, double deps_t, _3S.ElreVia.ConvertedIECCode.DoubleWrapper dv1_eff, _3S.ElreVia.ConvertedIECCode.DoubleWrapper dvmax_eff, _3S.ElreVia.ConvertedIECCode.DoubleWrapper damaxp_eff, _3S.ElreVia.ConvertedIECCode.DoubleWrapper damaxn_eff, _3S.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
      {
        __GlobalContext __gContext = (__GlobalContext)globalContext;
		int inResult = 0;
		_3S.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_q_computesteadymotion sd = new _3S.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_q_computesteadymotion(globalContext);
		_3S.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_q_computeaccelerationdist mvd = new _3S.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_q_computeaccelerationdist(globalContext);
		double deps_taccs = 0;
		double deps_q_comp = 0;
		double dv1_max = 0;
		double dqmax = 0;
		double dvmin = 0;
		double dtmin = 0;
		
		inResult = 0;
		if ( ( ( ( ( ( ( dvmax <= 0.0 ) | ( damaxp <= 0.0 ) ) | ( damaxn <= 0.0 ) ) | ( djmax <= 0.0 ) ) | ( dq <= 0.0 ) ) | ( dV0 < 0.0 ) ) | ( dv1 < 0.0 ) )
		{
			inResult = 1008;
			return inResult;
		}
		
		// Start or end speeds above dvmax, or a non-positive time tolerance, are rejected before
		// any planning.
		if ( ( ( dV0 > dvmax ) | ( dv1 > dvmax ) ) | ( deps_t <= 0.0 ) )
		{
			inResult = 1008;
			return inResult;
		}
		
		// deps_taccs converts the time tolerance into a distance at full speed. The distance
		// tolerance is the smaller of this and a fraction of dq.
		deps_taccs = dvmax * deps_t;
		deps_q_comp = System.Math.Min(deps_taccs, ( __gContext.Sm3math.Globals.g_fsmc_cnc_eps_froot * dq ));
		
		
	
		sd.dq = dq;
		sd.dvmax = dvmax;
		sd.dV0 = dV0;
		sd.dv1 = dv1;
		sd.damaxp = damaxp;
		sd.damaxn = damaxn;
		sd.djmax = djmax;
		sd.__main(globalContext);
		
		
		// A negative steady distance means ramping to dvmax and back needs more than dq, so dvmax
		// is not reached. Otherwise the last else branch keeps dvmax.
		if ( ( sd.dqsteady < -deps_q_comp ) )
		{
			dv1_max = dvmax;
			dqmax = sd.dqsteady;
			sd.dq = dq;
			// Retries with the lowest possible peak, the larger of the two end speeds, to learn
			// whether any peak fits.
			sd.dvmax = System.Math.Max(dV0, dv1);
			sd.dV0 = dV0;
			sd.dv1 = dv1;
			sd.damaxp = damaxp;
			sd.damaxn = damaxn;
			sd.djmax = djmax;
			sd.__main(globalContext);
			
			
			if ( ( sd.dqsteady > deps_q_comp ) )
			{
				// Bisects between dvmax (too long) and the lowest peak (too short). A failed
				// search is still accepted if the remaining residual is within deps_taccs.
				if ( ( ! __gContext.Sm3cnc.Smc_q_computenosteadyvel(sd, dv1_max, dqmax, sd.dvmax, sd.dqsteady, deps_q_comp, globalContext) ) & ( System.Math.Abs(sd.dqsteady) > deps_taccs ) )
				{
					inResult = 1011;
					return inResult;
				}
		
				
				dv1_eff.value = dv1;
			dvmax_eff.value = sd.dvmax;
				__gContext.Sm3cnc.Smc_q_computeprofileh(sd.dqsteady, sd.damaxp_eff, sd.damaxn_eff, djmax, dvmax_eff.value, sd.dt30, sd.dt74, deps_taccs, deps_t, padTs,
				damaxp_eff, 
				damaxn_eff, 
				globalContext);
				
				
				
			}
			else if ( ( sd.dqsteady < -deps_q_comp ) )
			{
				
				// Even the lowest peak overshoots dq, so dv1 itself cannot be reached; an
				// accelerating move ends at the highest speed it can reach.
				if ( ( dV0 < dv1 ) )
				{
					
					mvd.dV0 = dV0;
					mvd.dv1 = dv1;
					mvd.damax = damaxp;
					
					
					
					mvd.djmax = djmax;
					mvd.__main(globalContext);
					
					
					if ( ( ! __gContext.Sm3cnc.Smc_q_computemaxvel(mvd, dq, dv1, mvd.dqdist, dV0, 0.0, deps_q_comp, globalContext) ) & ( System.Math.Abs(dq - mvd.dqdist) > deps_taccs ) )
					{
						inResult = 1011;
						return inResult;
					}
					
					// The reachable end speed is both peak and end, so the profile has only an
					// acceleration phase of length mvd.dta.
					dvmax_eff.value = mvd.dv1;
					dv1_eff.value = dvmax_eff.value;
					__gContext.Sm3cnc.Smc_q_computeprofileh(0.0, mvd.damax_eff, 0.0, djmax, dvmax_eff.value, mvd.dta, 0.0, deps_taccs, deps_t, padTs,
					damaxp_eff, 
					damaxn_eff, 
					globalContext);
					
					
					
				}
				else
				{
					
			_3S.ElreVia.ConvertedIECCode.DoubleWrapper __dtmin = new _3S.ElreVia.ConvertedIECCode.DoubleWrapper(0);
			_3S.ElreVia.ConvertedIECCode.DoubleWrapper __dvmin_eff = new _3S.ElreVia.ConvertedIECCode.DoubleWrapper(0);
					// Braking case: the end speed is lowered to the minimum reachable velocity,
					// and the profile is deceleration-only for dtmin.
					bool __result = __gContext.Sm3cnc.Smc_q_computeminvel(dq, dV0, damaxn, djmax,
					__dtmin, 
					damaxn_eff, 
					__dvmin_eff, 
					globalContext);
					dtmin = __dtmin.value;
					dvmin = __dvmin_eff.value;
					if ( ! __result )
					{
						inResult = 1011;
						return inResult;
					}
					
					
			dvmax_eff.value = dV0;
					dv1_eff.value = dvmin;
			__gContext.Sm3cnc.Smc_q_computeprofileh(0.0, 0.0, damaxn_eff.value, djmax, dvmax_eff.value, 0.0, dtmin, deps_taccs, deps_t, padTs,
					damaxp_eff, 
					damaxn_eff, 
					globalContext);
					
				}
				
			}
			else
			{
				// Steady distance within tolerance: the profile touches the lowest peak with no
				// cruise phase.
				dv1_eff.value = dv1;
			dvmax_eff.value = sd.dvmax;
				__gContext.Sm3cnc.Smc_q_computeprofileh(0.0, sd.damaxp_eff, sd.damaxn_eff, djmax, dvmax_eff.value, sd.dt30, sd.dt74, deps_taccs, deps_t, padTs,
				damaxp_eff, 
				damaxn_eff, 
				globalContext);
				
				
				
			}
			
		}
		else
		{
			dv1_eff.value = dv1;
			dvmax_eff.value = sd.dvmax;
			__gContext.Sm3cnc.Smc_q_computeprofileh(sd.dqsteady, sd.damaxp_eff, sd.damaxn_eff, djmax, dvmax_eff.value, sd.dt30, sd.dt74, deps_taccs, deps_t, padTs,
			damaxp_eff, 
			damaxn_eff, 
			globalContext);
			
			
			
		}
		
		return inResult;
      }
      /// <summary>
      /// Example: a segment of 0.5 s at velocity 200 gets length 100; it always returns true.
      /// </summary>
      public bool Smc_q_createsteadymotionsegment(_3S.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_seg pSeg, double dTime, double dV, _3S.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
      {
        pSeg.etype = 3;
	pSeg.dvelstart = dV;
	pSeg.dvelend = dV;
	pSeg.daccstart = 0.0;
	pSeg.daccend = 0.0;
	pSeg.dlength = dTime * dV;
	pSeg.djerk = 0.0;

return true;
      }
      /// <summary>
      /// Walks the phase times and writes jerk, constant-acceleration and steady segments into
      /// paSegs, then marks the next slot with etype 0. Up to seven segments plus the terminator
      /// need eight slots. It returns the segment count.
      /// </summary>
      public short Smc_q_convertprofiletosegments(double dV0, double dv1, double dvmax, double damaxp, double damaxn, double djmax, double dcycletime, double[] adts, _3S.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_seg[] paSegs, _3S.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
      {
        __GlobalContext __gContext = (__GlobalContext)globalContext;
		// Works on a copy of adts rather than the caller's array.
		adts = _3S.ElreVia.IECCodeConverter.__Generated.__Predefined.__ArrayCopy.__DUPLICATE(adts, globalContext);
		_3S.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_seg pSeg = null;
		short inSeg = 0;
		double dT = 0;
		double dv_current = 0;
		double dT_ACCS = 0;
		double dT_jp = 0;
		double dT_plat = 0;
		double dT_jn = 0;
		double deps = 0;
		
inSeg = 0;
pSeg = paSegs[(int) inSeg];
dv_current = dV0;
// Phase gaps at or below this cycle-scaled tolerance produce no segment.
deps = __gContext.Sm3math.Globals.g_fsmc_cnc_eps * dcycletime;

	
if ( ( adts[3] > deps ) )
{dT = damaxp / djmax;
	__gContext.Sm3cnc.Smc_q_createjerksegment(pSeg, dT, dV0, 0.0, djmax, globalContext);

	
dv_current = pSeg.dvelend;
	
inSeg++;
pSeg = paSegs[(int) inSeg];
	
	
// The constant-acceleration plateau lies between the end of jerk-up and the start of jerk-down.
dT_jp = adts[2] - adts[1];
	if ( ( dT_jp > deps ) )
	{__gContext.Sm3cnc.Smc_q_createconstaccsegment(pSeg, dT_jp, dv_current, damaxp, globalContext);
		
		
dv_current = pSeg.dvelend;

inSeg++;
pSeg = paSegs[(int) inSeg];
	}
	;
// Jerk-down reuses dT, the time to ramp damaxp up, to bring acceleration back to zero.
__gContext.Sm3cnc.Smc_q_createjerksegment(pSeg, dT, dv_current, damaxp, 0 - djmax, globalContext);
	
dv_current = pSeg.dvelend;
	
inSeg++;
pSeg = paSegs[(int) inSeg];
	
}
;
dT_ACCS = adts[4] - adts[3];
if ( ( dT_ACCS > deps ) )
{__gContext.Sm3cnc.Smc_q_createsteadymotionsegment(pSeg, dT_ACCS, dvmax, globalContext);
	
	
dv_current = pSeg.dvelend;
	
inSeg++;
pSeg = paSegs[(int) inSeg];
	;};

	
// The deceleration jerk starts from dvmax rather than dv_current, so it relies on the earlier
// phases having ended at dvmax.
if ( ( ( adts[7] - adts[4] ) > deps ) )
{dT = damaxn / djmax;
	__gContext.Sm3cnc.Smc_q_createjerksegment(pSeg, dT, dvmax, 0.0, 0 - djmax, globalContext);
	
dv_current = pSeg.dvelend;
	
inSeg++;
pSeg = paSegs[(int) inSeg];
	
dT_plat = adts[6] - adts[5];
	
if ( ( dT_plat > deps ) )
{__gContext.Sm3cnc.Smc_q_createconstaccsegment(pSeg, dT_plat, dv_current, 0 - damaxn, globalContext);
	
dv_current = pSeg.dvelend;
	
inSeg++;
pSeg = paSegs[(int) inSeg];
};

// The closing jerk brings acceleration from -damaxn back to zero.
__gContext.Sm3cnc.Smc_q_createjerksegment(pSeg, dT, dv_current, 0 - damaxn, djmax, globalContext);
inSeg++;
pSeg = paSegs[(int) inSeg];
	
};
pSeg.etype = 0;

return inSeg;
      }
      /// <summary>
      /// Plans the next motion from iStartObj, at offset dposinobj and speed dvelstart, up to the
      /// first object with a non-negative safe end speed. The segments go into paSegs and inumsegs.
      /// It returns 0 or a 16-bit error code from the called planners, or 1014 if no segment
      /// results.
      /// </summary>
      public int Smc_q_determinenextsegments(_3S.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_outqueue poq, double dvelstart, short iStartObj, double dposinobj, double djmax, double dcycletime, double doverride, bool bsinglestep, _3S.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_seg[] paSegs, _3S.ElreVia.ConvertedIECCode.ShortWrapper inumsegs, _3S.ElreVia.ConvertedIECCode.BoolWrapper blimitedbyeoq, _3S.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
      {
        __GlobalContext __gContext = (__GlobalContext)globalContext;
		int iRetVal = 0;
		double dmaxprofileLength = 0;
		double dchosenLength = 0;
		double deccelerateLength = 0;
		int inret = 0;
		_3S.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geteffectivevel geteffvel = new _3S.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geteffectivevel(globalContext);
		_3S.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo pggi = null;
		double dmaxprofileDisp = 0;
		double dv1_eff = 0;
		double dvmax_eff = 0;
		double damaxp_eff = 0;
		double damaxn_eff = 0;
		double[] tArray = _3S.ElreVia.IECCodeConverter.__Generated.__Predefined.__ArrayCopy.__CREATE_0(new int[]{8}, globalContext);
		short iObj = 0;
		short iCount = 0;
		double deps_acct = 0;
		
iRetVal = 0;

deps_acct = dcycletime * __gContext.Sm3math.Globals.g_fsmc_cnc_eps;

geteffvel.bsinglestep = bsinglestep;
geteffvel.doverride = doverride;
// Safe end velocities must be computed before the loop reads dvelendsafe.
inret = ( __gContext.Sm3cnc.Smc_q_computesafeendvelocities(poq, iStartObj, djmax, geteffvel, deps_acct, blimitedbyeoq, globalContext)
			& 0xFFFF );

if ( ( inret != 0 ) )
{
	iRetVal = ( inret & 0xFFFF );
	return iRetVal;
};
iCount = _3S.ElreVia.IECCodeConverter.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(__gContext.Sm3cnc.Smc_getcount(
poq, 
globalContext));

iObj = iStartObj;
for (; iObj < iCount ; iObj++)
{pggi = __gContext.Sm3cnc.Smc_getobj(poq,
_3S.ElreVia.IECCodeConverter.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(iObj), 
globalContext);
	// The start object contributes only what is left after dposinobj, and later objects add their
	// full length.
	if ( ( iObj == iStartObj ) )
{dmaxprofileDisp = pggi.dlength - dposinobj;
		
		
}
else
{
dmaxprofileDisp = dmaxprofileDisp + pggi.dlength;
		
		
};
	if ( ( pggi.dvelendsafe >= 0.0 ) )

	{break;
	};
	
};
// The effective peak speed and the accel and decel limits come from the object where the scan
// stopped.
geteffvel.pgi = pggi;

geteffvel.__main(globalContext);

dvmax_eff = geteffvel.dvel_eff;
dv1_eff = pggi.dvelendsafe;

// If the start speed is above the allowed peak, braking segments are written first. If the span
// holds that braking plus the brake down to the end speed, they are kept and 0 is returned.
if ( ( dvelstart > ( dvmax_eff + __gContext.Sm3math.Globals.g_fsmc_cnc_eps ) ) )
{dmaxprofileLength = __gContext.Sm3cnc.Smc_q_computedecelerationsegments(dvelstart, dvelstart - dvmax_eff, 0.0, pggi.ddecel, 
djmax, 
dcycletime, paSegs, 
inumsegs, 
globalContext);
	_3S.ElreVia.ConvertedIECCode.DoubleWrapper __temp_0_acceldist = new _3S.ElreVia.ConvertedIECCode.DoubleWrapper(0);
	_3S.ElreVia.ConvertedIECCode.DoubleWrapper __temp_0_end_acceldist = new _3S.ElreVia.ConvertedIECCode.DoubleWrapper(0);
	deccelerateLength = __gContext.Sm3cnc.Smc_q_computeaccdist(
	/* vel_end */ dv1_eff, 
	/* dvmax */dvmax_eff, pggi.ddecel, 
	/*  djmax */djmax, 	
	__temp_0_acceldist, 
	__temp_0_end_acceldist 
	, globalContext);
	if ( ( dmaxprofileDisp  >=  ( dmaxprofileLength + deccelerateLength ) ) )
	{
		return iRetVal;
	}
};
// Raising the peak to the start speed keeps Smc_q_computeprofile from rejecting dV0 > dvmax, and
// overwrites any braking segments.
dvmax_eff = System.Math.Max(dvmax_eff, dvelstart);

	_3S.ElreVia.ConvertedIECCode.DoubleWrapper __dv1_eff = new _3S.ElreVia.ConvertedIECCode.DoubleWrapper(0);
	_3S.ElreVia.ConvertedIECCode.DoubleWrapper __dvmax_eff = new _3S.ElreVia.ConvertedIECCode.DoubleWrapper(0);
	_3S.ElreVia.ConvertedIECCode.DoubleWrapper __damaxp_eff = new _3S.ElreVia.ConvertedIECCode.DoubleWrapper(0);
	_3S.ElreVia.ConvertedIECCode.DoubleWrapper __damaxn_eff = new _3S.ElreVia.ConvertedIECCode.DoubleWrapper(0);
	int __result = __gContext.Sm3cnc.Smc_q_computeprofile(
	/* dvmax */dvmax_eff, 
	/* damaxp */pggi.daccel, 
	/* damaxn */pggi.ddecel, 
	/* djmax */djmax,
	/* dq */dmaxprofileDisp, 
	/* dV0 */dvelstart,
	/* dv1 */dv1_eff,
	/* padTs */tArray, 
	/* deps_t */deps_acct, 
	__dv1_eff, 
	__dvmax_eff, 
	__damaxp_eff, 
	__damaxn_eff, 
	globalContext);
	dv1_eff = __dv1_eff.value;
	dvmax_eff = __dvmax_eff.value;
	damaxp_eff = __damaxp_eff.value;
	damaxn_eff = __damaxn_eff.value;
	inret = ( __result  & 0xFFFF );
if ( ( inret != 0 ) )
{
	iRetVal = ( inret & 0xFFFF );
	return iRetVal;
};

inumsegs.value = __gContext.Sm3cnc.Smc_q_convertprofiletosegments(dvelstart, dv1_eff, dvmax_eff, damaxp_eff, damaxn_eff, 
djmax, 
dcycletime, tArray, paSegs, 
globalContext);
	
// An empty segment list is turned into error 1014 even though the profile itself succeeded.
if ( ( inumsegs.value == 0 ) )
{

iRetVal = 1014;
};

return iRetVal;
      }
      /// <summary>
      /// Joins each type 8 segment directly followed by a type 9 segment with the same jerk (within
      /// eps) into one. It returns the reduced count.
      /// </summary>
      public short Smc_mergesegments(_3S.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_seg[] paSegs, short inumsegs, _3S.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
      {
        __GlobalContext __gContext = (__GlobalContext)globalContext;
		short inumsegs_new = 0;
		short n1 = 0;
		short n2 = 0;
		
inumsegs_new = inumsegs;

n1 = 0;
for (; n1 <= ( inumsegs_new - 2 ) ; n1++)
{if ( ( ( paSegs[(int) n1].etype == 8 ) & ( paSegs[n1 + 1].etype == 9 ) ) & ( System.Math.Abs(paSegs[(int) n1].djerk - paSegs[n1 + 1].djerk) < __gContext.Sm3math.Globals.g_fsmc_cnc_eps ) )

{
	
// The first segment takes the pair's end velocity, end acceleration and summed length.
paSegs[(int) n1].dvelend = paSegs[n1 + 1].dvelend;
 	paSegs[(int) n1].daccend = paSegs[n1 + 1].daccend;
 	paSegs[(int) n1].dlength = paSegs[(int) n1].dlength + paSegs[n1 + 1].dlength;
 	
n2 = (short)(n1 + 1);
for (; n2 <= ( inumsegs - 2 ) ; n2++)
{
	 	// Later entries shift down one slot as deep copies, so no two slots share one segment
	 	// object.
	 	paSegs[(int) n2] = (_3S.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_seg)paSegs[n2 + 1].__getDeepCopy(globalContext);
	}

	inumsegs_new--;
}
;
}
;

return inumsegs_new;
      }
    }
  }
}
