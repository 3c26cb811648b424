/*
 * Multiplies the transpose of the matrix with columns pm1, pm2 and pm3 by pv. Result component k
 * is the dot product of pmk with pv, written into pvResult; the returned flag stays false.
 */
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
{
    public partial class __GlobalContext 
    {
        public partial class __Sm3math 
        {

public bool Smc_matrixmultt (PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pm1, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pm2, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pm3, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pv, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pvResult, IGlobalContext globalContext)
{
	bool smc_matrixmultt = false;
	double dvx = 0.0;
	double dvy = 0.0;
	double dvz = 0.0;
	
	// Locals let pvResult be the same object as pv.
	dvx = pv.dx;
	dvy = pv.dy;
	dvz = pv.dz;
	// For orthonormal columns this inverts Smc_matrixmult. For example, the rotation columns
	// (0,1,0), (-1,0,0), (0,0,1) map (0,1,0) back to (1,0,0).
	pvResult.dx = ((( pm1.dx * dvx) + ( pm1.dy * dvy)) + ( pm1.dz * dvz));
	pvResult.dy = ((( pm2.dx * dvx) + ( pm2.dy * dvy)) + ( pm2.dz * dvz));
	pvResult.dz = ((( pm3.dx * dvx) + ( pm3.dy * dvy)) + ( pm3.dz * dvz));
	return smc_matrixmultt;
}
        }

    }

} // namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
