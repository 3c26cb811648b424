/*
 * Returns the Euclidean length sqrt(dx² + dy² + dz²) of pvec, or 0 when pvec is the null_Renamed
 * constant from the sm3math Constants.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
{
    public partial class __GlobalContext 
    {
        public partial class __Sm3math 
        {

public double Smc_norm3d (PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pvec, IGlobalContext globalContext)
{
	__GlobalContext __globalContext = (__GlobalContext)globalContext;
	double smc_norm3d = 0.0;
	
	// The check compares references through the object cast. For example, (1, 2, 2) gives 3.
	if (((object)pvec != __globalContext.Sm3math.Constants.null_Renamed)) {
		smc_norm3d = (double)Math.Sqrt((__globalContext.Sm3math.Smc_sq(pvec.dx, globalContext) + __globalContext.Sm3math.Smc_sq(pvec.dy, globalContext)) + __globalContext.Sm3math.Smc_sq(pvec.dz, globalContext)) ;
	} else {
		smc_norm3d = 0.0;
	}
	return smc_norm3d;
}
        }

    }

} // namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
