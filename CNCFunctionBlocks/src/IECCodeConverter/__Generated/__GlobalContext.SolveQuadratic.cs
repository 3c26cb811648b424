/*
 * Finds the real roots of a·x² + b·x + c, writes them in ascending order into pd, and returns 0, 1
 * or 2 distinct roots. Roots within epsX of each other by Smc_closerel count as one.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
{
    public partial class __GlobalContext 
    {
        public partial class __Sm3math 
        {

public short Smc_solvequadratic (double a, double b, double c, double [/* 4 */] pd, double epsX, IGlobalContext globalContext)
{
	__GlobalContext __globalContext = (__GlobalContext)globalContext;
	short n = 0;
	double x1 = 0.0;
	double x2 = 0.0;
	double h = 0.0;
	
	// Dividing by a gives the monic form, so a must be nonzero.
	b = (b / a);
	c = (c / a);
	if ((b == 0.0)) {
		if ((c <= 0.0)) {
			h = (double)Math.Sqrt((0.0 - c)) ;
			x1 = (0.0 - h);
			x2 = h;
			n = 2;
		}
	} else if (((b * b) >= (4.0 * c))) {
		// x2 comes from the product x1·x2 = c. For example, b = -3 and c = 2 give x1 = 1.5·(4/3) =
		// 2 and x2 = 1, which are then swapped.
		x1 = (((0.0 - b) / 2.0) * (1.0 + (double)Math.Sqrt(1.0 - ((4.0 * c) / (b * b))) )) ;
		x2 = (c / x1);
		if ((x1 > x2)) {
			h = x2;
			x2 = x1;
			x1 = h;
		}
		n = 2;
	}
	if ((n == 2)) {
		pd[0] = x1;
		if (!(__globalContext.Sm3math.Smc_closerel(x1, x2, epsX, globalContext))) {
			pd[1] = x2;
		} else {
			n = 1;
		}
	}
	return n;
}
        }

    }

} // namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
