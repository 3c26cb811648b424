/*
 * Scales pvec's x and y to unit length in the XY plane and returns true, or leaves the vector
 * unchanged and returns false when that length is zero; dz is never touched.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
{
    public partial class __GlobalContext 
    {
        public partial class __Sm3math 
        {

public bool Smc_makenormed2d (PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pvec, IGlobalContext globalContext)
{
	__GlobalContext __globalContext = (__GlobalContext)globalContext;
	bool smc_makenormed2d = false;
	double dnorm2 = 0.0;
	
	// For example, (3, 4, 7) has XY length 5 and becomes (0.6, 0.8, 7).
	dnorm2 = (double)Math.Sqrt((__globalContext.Sm3math.Smc_sq(pvec.dx, globalContext) + __globalContext.Sm3math.Smc_sq(pvec.dy, globalContext))) ;
	if ((dnorm2 > 0.0)) {
		pvec.dx = (pvec.dx / dnorm2);
		pvec.dy = (pvec.dy / dnorm2);
		smc_makenormed2d = true;
	} else {
		smc_makenormed2d = false;
	}
	
	return smc_makenormed2d;
}
        }

    }

} // namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
