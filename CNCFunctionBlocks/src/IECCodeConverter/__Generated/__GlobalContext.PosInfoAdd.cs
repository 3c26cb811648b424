/*
 * Combines two positions into pres and returns it. The fields dx to da6 are summed, the frame
 * number takes the larger value, and the wauxdata and wsprofile bit fields are ORed. Each field
 * reads both inputs before writing, so pres may be pi1 or pi2.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
{
    public partial class __GlobalContext 
    {
        public partial class __Sm3cnc 
        {

public PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_posinfo Smc_posinfoadd (PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_posinfo pres, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_posinfo pi1, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_posinfo pi2, IGlobalContext globalContext)
{
	pres.dx = pi1.dx + pi2.dx;
	pres.dy = pi1.dy + pi2.dy;
	pres.dz = pi1.dz + pi2.dz;
	pres.da = pi1.da + pi2.da;
	pres.db = pi1.db + pi2.db;
	pres.dc = pi1.dc + pi2.dc;
	pres.da1 = pi1.da1 + pi2.da1;
	pres.da2 = pi1.da2 + pi2.da2;
	pres.da3 = pi1.da3 + pi2.da3;
	pres.da4 = pi1.da4 + pi2.da4;
	pres.da5 = pi1.da5 + pi2.da5;
	pres.da6 = pi1.da6 + pi2.da6;
	pres.iframeno = Math.Max(pi1.iframeno, pi2.iframeno);
	// The mask keeps the OR within 16 bits. For example, 1 | 256 gives 257.
	pres.wauxdata = (pi1.wauxdata | pi2.wauxdata) & 65535;
	pres.wsprofile = (pi1.wsprofile | pi2.wsprofile) & 65535;
	return pres;
}
        }

    }

} // namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
