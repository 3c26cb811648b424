/*
 * True when |a - b| <= eps·max(|a|, |b|). For example, 100 and 100.5 pass with eps 0.01, while
 * with eps below 1 zero matches only exact zero.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
{
    public partial class __GlobalContext 
    {
        public partial class __Sm3math 
        {

public bool Smc_closerel (double a, double b, double eps, IGlobalContext globalContext)
{
	return ((double)Math.Abs((a - b)) <= (eps * Math.Max((double)Math.Abs(a), (double)Math.Abs(b)))) ;
}
        }

    }

} // namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
