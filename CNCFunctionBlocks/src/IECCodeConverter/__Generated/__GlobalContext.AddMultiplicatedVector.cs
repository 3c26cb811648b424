/*
 * Sets pv to pv1 + dFactor·pv2 one component at a time, writing into the caller's vector; the
 * returned flag stays false.
 */
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
{
    public partial class __GlobalContext 
    {
        public partial class __Sm3math 
        {

public bool Smc_addmultiplicatedvector (PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pv1, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pv2, double dFactor, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pv, IGlobalContext globalContext)
{
	bool smc_addmultiplicatedvector = false;
	
	// Each component reads its inputs just before writing them, so pv may be pv1 or pv2. For
	// example, pv1 (1,2,3), pv2 (1,1,1) and dFactor 2 give (3,4,5).
	pv.dx = (pv1.dx + (dFactor * pv2.dx));
	pv.dy = (pv1.dy + (dFactor * pv2.dy));
	pv.dz = (pv1.dz + (dFactor * pv2.dz));
	return smc_addmultiplicatedvector;
}
        }

    }

} // namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
