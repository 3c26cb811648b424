/*
 * Narrows a root of pp between a and b, with values fa and fb supplied, by false position with the
 * Pegasus rescaling. It stops after at most k + 1 steps, when |f| <= epsF, or when a and b match
 * by Smc_closerel within epsX. It returns the last x, or a if no step ran.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
{
    public partial class __GlobalContext 
    {
        public partial class __Sm3math 
        {

public double Smc_regulafalsi (PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_polynomial pp, double a, double b, double fa, double fb, double epsX, double epsF, short k, IGlobalContext globalContext)
{
	__GlobalContext __globalContext = (__GlobalContext)globalContext;
	double f = 0.0;
	short n = 0;
	double x = 0.0;
	
	x = a;
	// f starts above epsF so the residual test cannot end the loop before the first step.
	f = (epsF + 1);
	for(n = 0; ((k >= n) & (epsF < (double)Math.Abs(f)) & !(__globalContext.Sm3math.Smc_closerel(a, b, epsX, globalContext))); n++) {
		// Secant through (a, fa) and (b, fb). For example, x² - 2 with a = 1, fa = -1, b = 2, fb =
		// 2 gives x = 4/3.
		x = (a - (fa * ((b - a) / (fb - fa))) );
		f = (double)__globalContext.Sm3math.Smc_polynomialvalue(pp, x, globalContext);
		if ((f * fb) < 0.0) {
			a = b;
			fa = fb;
			b = x;
			fb = f;
		} else {
			// Without a sign change, fa shrinks by fb/(fb + f) so the retained end keeps moving.
			fa = ((fb / (fb + f)) * fa) ;
			b = x;
			fb = f;
		}
	}
	return x ;
}
        }

    }

} // namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
