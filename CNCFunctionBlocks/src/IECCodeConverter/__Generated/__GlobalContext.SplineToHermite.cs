/*
 * Fills vstart and vdest with the points of segment go at parameters 0.0 and 1.0, and
 * vtangentstart and vtangentdest with its 3D tangents there. The four caller vectors are written,
 * and the returned flag stays false.
 */
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
{
    public partial class __GlobalContext 
    {
        public partial class __Sm3cnc 
        {

public bool Smc_splinetohermite (PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d vstart, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d vdest, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d vtangentstart, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d vtangentdest, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo go, IGlobalContext globalContext)
{
	__GlobalContext __globalContext = (__GlobalContext)globalContext;
	bool smc_splinetohermite = false;
	
	__globalContext.Sm3cnc.Smc_getpnt(vstart, go, 0.0, globalContext);
	__globalContext.Sm3cnc.Smc_getpnt(vdest, go, 1.0, globalContext);
	__globalContext.Sm3cnc.Smc_gettanvec3d(vtangentstart, go, 0.0, globalContext);
	__globalContext.Sm3cnc.Smc_gettanvec3d(vtangentdest, go, 1.0, globalContext);
	return smc_splinetohermite;
}
        }

    }

} // namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
