/*
 * Integrates sqrt(p(t)) over [dt1, dt2] with 20 node/weight pairs from the sm3math Constants,
 * mapped from [-1, 1] onto the interval and summed, then scaled by the half-width.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
{
    public partial class __GlobalContext 
    {
        public partial class __Sm3math 
        {

public double Smc_calclengthspline (PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_polynomial ppoly, double dt1, double dt2, IGlobalContext globalContext)
{
	__GlobalContext __globalContext = (__GlobalContext)globalContext;
	double smc_calclengthspline = 0.0;
	
	double dsum = 0.0;
	// dc is the half-width and dx the midpoint. For example, dt1 = 0 and dt2 = 1 give dc = dx =
	// 0.5, so node 0 maps to t = 0.5.
	double dc = (double)(((dt2 - dt1) / (double)2.0));
	double dx = (double)(((dt2 + dt1) / (double)2.0));
	int k = 0;
	
	for(k = 0; k < 20; k++) {
		// Math.Max clamps negative values to zero so Math.Sqrt never yields NaN.
		dsum += __globalContext.Sm3math.Constants.g_aweigths_20[k] * (double)Math.Sqrt((Math.Max(0.0, (double)__globalContext.Sm3math.Smc_polynomialvalue(ppoly, __globalContext.Sm3math.Constants.g_anodes_20[k] * dc + dx, globalContext))));
	}
	smc_calclengthspline = dc * dsum ;
	
	return smc_calclengthspline;
}
        }

    }

} // namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
