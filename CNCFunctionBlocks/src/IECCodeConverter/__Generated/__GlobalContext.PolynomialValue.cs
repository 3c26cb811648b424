/*
 * Evaluates pp at x by Horner's scheme, from ad[deg] down to ad[0].
 */
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
{
    public partial class __GlobalContext 
    {
        public partial class __Sm3math 
        {

public double Smc_polynomialvalue (PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_polynomial pp, double x, IGlobalContext globalContext)
{
	short i = 0;
	double padValue = 0.0;
	
	padValue = pp.ad[pp.deg];
	// For example, 1 + 2x + 3x² at x = 2: 3, then 3·2 + 2 = 8, then 8·2 + 1 = 17. With deg 0 the
	// loop does not run.
	i = (short)((double)(pp.deg - 1));
	while((i >= 0)) {
		padValue = ((padValue * x) + pp.ad[i]);
		i = (short)((i -1));
	}
	return padValue;
}
        }

    }

} // namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
