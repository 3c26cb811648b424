/*
 * Returns the sum of the squares of entries 0 to 2, the squared length. For example, (1,2,2) gives
 * 9, whose root 3 is the length.
 */
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
{
    public partial class __GlobalContext 
    {
        public partial class __Sm3math 
        {

public double Smc_dotsq (double [/* 3 */] a, IGlobalContext globalContext)
{
	a = __Predefined.__ArrayCopy.__DUPLICATE(a, globalContext);
	return (((a[0] * a[0]) + (a[1] * a[1])) + (a[2] * a[2]));
}
        }

    }

} // namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
