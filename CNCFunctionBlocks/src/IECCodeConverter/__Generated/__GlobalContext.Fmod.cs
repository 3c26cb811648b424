/*
 * Passes x and m unchanged to Sm3shared.Fmod and returns its result, so both contexts share one
 * remainder rule.
 */
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
{
    public partial class __GlobalContext 
    {
        public partial class __Sm3math 
        {

public double Smc_fmod (double x, double m, IGlobalContext globalContext)
{
	return ((__GlobalContext)globalContext).Sm3shared.Fmod(x, m, globalContext);
}
        }

    }

} // namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
