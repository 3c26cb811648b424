/*
 * Returns the scalar product of the x and y components of two vectors, with dz taking no part, or
 * 0 when either argument is the null_Renamed constant.
 */
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
{
    public partial class __GlobalContext 
    {
        public partial class __Sm3math 
        {

public double Smc_scalprod (PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pvec1, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pvec2, IGlobalContext globalContext)
{
	__GlobalContext __globalContext = (__GlobalContext)globalContext;
	double smc_scalprod = 0.0;
	
	if ((((object)pvec1 == __globalContext.Sm3math.Constants.null_Renamed) | ((object)pvec2 == __globalContext.Sm3math.Constants.null_Renamed))) {
		smc_scalprod = 0.0;
	} else {
		// For example, (1,2,5) and (3,4,9) give 3 + 8 = 11.
		smc_scalprod = (pvec1.dx * pvec2.dx) + (pvec1.dy * pvec2.dy);
	}
	return smc_scalprod;
}
        }

    }

} // namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
