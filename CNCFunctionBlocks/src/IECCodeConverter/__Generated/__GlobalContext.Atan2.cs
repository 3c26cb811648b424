/*
 * Returns the angle of point (x, y) in radians from Math.Atan, corrected by quadrant with the
 * sm3math smc_pi constant.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
{
    public partial class __GlobalContext 
    {
        public partial class __Sm3math 
        {

public double Smc_atan2 (double y, double x, IGlobalContext globalContext)
{
	__GlobalContext __globalContext = (__GlobalContext)globalContext;
	double smc_atan2 = 0.0;
	
	// On the y axis y/x has no value, so the result is +pi/2 for y > 0 and -pi/2 otherwise,
	// including y = 0.
	if ((x == 0.0)) {
		if ((y > 0.0)) {
			smc_atan2 = (__globalContext.Sm3math.Global_Constants.smc_pi / 2.0);
		} else {
			smc_atan2 = (((0.0 - 1) * __globalContext.Sm3math.Global_Constants.smc_pi) / 2.0);
		}
	} else if ((x > 0.0)) {
		smc_atan2 = (double)Math.Atan(y / x) ;
	} else if ((y > 0.0)) {
		smc_atan2 = (double)Math.Atan(y / x) + __globalContext.Sm3math.Global_Constants.smc_pi;
	} else {
		smc_atan2 = (double)Math.Atan(y / x) - __globalContext.Sm3math.Global_Constants.smc_pi;
	}
	return smc_atan2;
}
        }

    }

} // namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
