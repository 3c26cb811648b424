/*
 * Returns the scalar product of entries 0 to 2 of two arrays, working on duplicates of both. For
 * example, (1,2,3) and (4,5,6) give 4 + 10 + 18 = 32.
 */
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
{
    public partial class __GlobalContext 
    {
        public partial class __Sm3math 
        {

public double Smc_dot (double [/* 3 */] a1, double [/* 3 */] a2, IGlobalContext globalContext)
{
	a1 = __Predefined.__ArrayCopy.__DUPLICATE(a1, globalContext);
	a2 = __Predefined.__ArrayCopy.__DUPLICATE(a2, globalContext);
	return (((a1[0] * a2[0]) + (a1[1] * a2[1])) + (a1[2] * a2[2]));
}
        }

    }

} // namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
