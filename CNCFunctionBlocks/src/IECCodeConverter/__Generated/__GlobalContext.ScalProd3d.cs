/*
 * Returns the three-component scalar product of two vectors, or 0 when either is the null_Renamed
 * constant. Smc_computetangentangle passes unit tangents here to get the cosine of their angle.
 */
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
{
    public partial class __GlobalContext 
    {
        public partial class __Sm3math 
        {

public double Smc_scalprod3d (PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pvec1, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pvec2, IGlobalContext globalContext)
{
	__GlobalContext __globalContext = (__GlobalContext)globalContext;
	double smc_scalprod3d = 0.0;
	
	if ((((object)pvec1 == __globalContext.Sm3math.Constants.null_Renamed) | ((object)pvec2 == __globalContext.Sm3math.Constants.null_Renamed))) {
		smc_scalprod3d = 0.0;
	} else {
		// For example, (1,2,3) and (4,5,6) give 4 + 10 + 18 = 32.
		smc_scalprod3d = ((pvec1.dx * pvec2.dx) + (pvec1.dy * pvec2.dy)) + (pvec1.dz * pvec2.dz);
	}
	return smc_scalprod3d;
}
        }

    }

} // namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
