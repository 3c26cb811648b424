/*
 * Scales pvec in place to unit length over all three components and returns true. When the length
 * is zero it returns false and leaves the vector as it was, so callers can tell a degenerate
 * vector apart.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
{
    public partial class __GlobalContext 
    {
        public partial class __Sm3math 
        {

public bool Smc_makenormed3d (PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pvec, IGlobalContext globalContext)
{
	__GlobalContext __globalContext = (__GlobalContext)globalContext;
	bool smc_makenormed3d = false;
	double dnorm2 = 0.0;
	
	// For example, (2, 3, 6) has length sqrt(49) = 7 and becomes (2/7, 3/7, 6/7).
	dnorm2 = (double)Math.Sqrt((__globalContext.Sm3math.Smc_sq(pvec.dx, globalContext) + __globalContext.Sm3math.Smc_sq(pvec.dy, globalContext)) + __globalContext.Sm3math.Smc_sq(pvec.dz, globalContext)) ;
	if ((dnorm2 > 0.0)) {
		pvec.dx = (pvec.dx / dnorm2);
		pvec.dy = (pvec.dy / dnorm2);
		pvec.dz = (pvec.dz / dnorm2);
		smc_makenormed3d = true;
	} else {
		smc_makenormed3d = false;
	}
	
	return smc_makenormed3d;
}
        }

    }

} // namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
