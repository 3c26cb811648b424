/*
 * Stores x, y and z into entries 0, 1 and 2 of the caller's array pa; the returned flag stays
 * false.
 */
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
{
    public partial class __GlobalContext 
    {
        public partial class __Sm3math 
        {

public bool Smc_setvec (double x, double y, double z, double [/* 3 */] pa, IGlobalContext globalContext)
{
	bool smc_setvec = false;
	
	pa[0] = x;
	pa[1] = y;
	pa[2] = z;
	return smc_setvec;
}
        }

    }

} // namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
