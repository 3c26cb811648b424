/*
 * Scales pv's three components in place by d and returns false. For example, (1, -2, 3) times 2
 * becomes (2, -4, 6).
 */
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
{
    public partial class __GlobalContext 
    {
        public partial class __Sm3math 
        {

public bool Smc_vectormult (PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pv, double d, IGlobalContext globalContext)
{
	bool smc_vectormult = false;
	pv.dx = pv.dx * d;
	pv.dy = pv.dy * d;
	pv.dz = pv.dz * d;
	return smc_vectormult;
}
        }

    }

} // namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
