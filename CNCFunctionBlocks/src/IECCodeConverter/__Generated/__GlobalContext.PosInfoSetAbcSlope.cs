/*
 * Writes v into one field of pi chosen by axis: 8 sets da3, 16 sets da4 and 32 sets da5. Any other
 * value changes nothing, and every path returns false.
 */
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
{
    public partial class __GlobalContext 
    {
        public partial class __Sm3cnc 
        {

public bool Smc_posinfo_setabcslope (short axis, double v, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_posinfo pi, IGlobalContext globalContext)
{
	bool smc_posinfo_setabcslope = false;
	switch(axis) {
		case 8:
			pi.da3 = v;
			return smc_posinfo_setabcslope;
		case 16:
			pi.da4 = v;
			return smc_posinfo_setabcslope;
		case 32:
			pi.da5 = v;
			break;
		default:
			break;
	}
	
	return smc_posinfo_setabcslope;
}
        }

    }

} // namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
