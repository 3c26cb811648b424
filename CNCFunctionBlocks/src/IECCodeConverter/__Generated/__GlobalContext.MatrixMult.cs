/*
 * Multiplies the 3x3 matrix whose columns are pm1, pm2 and pm3 by pv and writes the product into
 * pvResult; the returned flag stays false.
 */
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
{
    public partial class __GlobalContext 
    {
        public partial class __Sm3math 
        {

public bool Smc_matrixmult (PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pm1, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pm2, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pm3, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pv, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pvResult, IGlobalContext globalContext)
{
	bool smc_matrixmult = false;
	double dvx = 0.0;
	double dvy = 0.0;
	double dvz = 0.0;
	
	// pv is copied to locals first, so pvResult may be pv itself without later components reading
	// overwritten values.
	dvx = pv.dx;
	dvy = pv.dy;
	dvz = pv.dz;
	// For example, columns (0,1,0), (-1,0,0), (0,0,1) rotate (1,0,0) to (0,1,0).
	pvResult.dx = ((( pm1.dx * dvx) + ( pm2.dx * dvy)) + ( pm3.dx * dvz));
	pvResult.dy = ((( pm1.dy * dvx) + ( pm2.dy * dvy)) + ( pm3.dy * dvz));
	pvResult.dz = ((( pm1.dz * dvx) + ( pm2.dz * dvy)) + ( pm3.dz * dvz));
	return smc_matrixmult;
}
        }

    }

} // namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
