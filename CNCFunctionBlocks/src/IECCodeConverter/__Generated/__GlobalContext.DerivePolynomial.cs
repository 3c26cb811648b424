/*
 * Returns a new polynomial holding the derivative of pp. Result coefficient i is (i+1) times pp
 * coefficient i+1, and the degree drops by one; a constant gives the zero polynomial of degree 0.
 */
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
{
    public partial class __GlobalContext 
    {
        public partial class __Sm3math 
        {

public PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_polynomial Smc_derivepolynomial (PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_polynomial pp, IGlobalContext globalContext)
{
	new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_polynomial(globalContext);
	
	short i = 0;
	PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_polynomial pp2 = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_polynomial(globalContext);
	
	if ((pp.deg == 0)) {
		pp2.deg = 0;
		pp2.ad[0] = 0.0;
	} else {
		pp2.deg = (short)((pp.deg - 1));
		// For example, 1 + 2t + 3t² (degree 2) gives 2 + 6t (degree 1).
		for(i = 0; i <= (double)((pp.deg - 1)); i++) {
			pp2.ad[i] = ((i + 1) * pp.ad[i + 1]);
		}
	}
	return (PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_polynomial)pp2.__getDeepCopy(globalContext);
}
        }

    }

} // namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
