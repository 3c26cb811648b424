/*
 * Returns the angle in radians, from 0 to pi, between the end tangent of gi1 (parameter 1.0) and
 * the start tangent of gi2 (parameter 0.0). Both tangents are normalised, in 3D if either segment
 * has b3dmode set and in the XY plane otherwise. The angle is the acos of their scalar product.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
{
    public partial class __GlobalContext 
    {
        public partial class __Sm3cnc 
        {

public double Smc_computetangentangle (PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo gi1, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo gi2, IGlobalContext globalContext)
{
	__GlobalContext __globalContext = (__GlobalContext)globalContext;
	double smc_computetangentangle = 0.0;
	PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d tan1 = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d(globalContext);
	PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d tan2 = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d(globalContext);
	
	// A zero-length segment or a move type of 100 or more yields 0; the non-short-circuit |
	// evaluates all four tests.
	if (((gi1.dlength == 0) | (gi1.imovetype >= 100) | (gi2.dlength == 0) | (gi2.imovetype >= 100))) {
		smc_computetangentangle = 0.0;
	} else {
		if ((gi1.b3dmode | gi2.b3dmode)) {
			__globalContext.Sm3cnc.Smc_gettanvec3d(tan1, gi1, 1.0, globalContext);
			__globalContext.Sm3cnc.Smc_gettanvec3d(tan2, gi2, 0.0, globalContext);
			__globalContext.Sm3math.Smc_makenormed3d(tan1, globalContext);
			__globalContext.Sm3math.Smc_makenormed3d(tan2, globalContext);
		} else {
			__globalContext.Sm3cnc.Smc_gettanvec(tan1, gi1, 1.0, globalContext);
			__globalContext.Sm3cnc.Smc_gettanvec(tan2, gi2, 0.0, globalContext);
			__globalContext.Sm3math.Smc_makenormed2d(tan1, globalContext);
			__globalContext.Sm3math.Smc_makenormed2d(tan2, globalContext);
			// The 2D normalisation leaves dz as the tangent had it, so dz is zeroed before the 3D
			// scalar product.
			tan1.dz = 0.0;
			tan2.dz = 0.0;
		}
		// Rounding can push the product of unit vectors just past ±1, and the clamp keeps
		// Math.Acos from returning NaN. A zero tangent stays zero after normalising, giving
		// acos(0) = pi/2.
		smc_computetangentangle = (double)Math.Acos(Math.Max(-1.0, Math.Min(1.0, __globalContext.Sm3math.Smc_scalprod3d(tan1, tan2, globalContext))));
	}
	
	return smc_computetangentangle;
}
        }

    }

} // namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
