/*
 * Returns d times d. The sm3math norm functions sum these squares; for example, 3 gives 9.
 */
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
{
    public partial class __GlobalContext 
    {
        public partial class __Sm3math 
        {

public double Smc_sq (double d, IGlobalContext globalContext)
{
	return (d * d);
}
        }

    }

} // namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
