/*
 * Turns Hermite data (start and end points plus tangents) into the spline parameters of segment
 * go. x and y go into dp1 to dp8, and for move type 10 z goes into dp9 to dp12. Smc_transfsplhp
 * then converts them, and the parameter range is set to 0 to 1. The returned flag stays false.
 */
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
{
    public partial class __GlobalContext 
    {
        public partial class __Sm3cnc 
        {

public bool Smc_hermitetospline (PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo go, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d vstart, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d vdest, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d vtangentstart, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d vtangentdest, IGlobalContext globalContext)
{
	__GlobalContext __globalContext = (__GlobalContext)globalContext;
	bool smc_hermitetospline = false;
	
	// Only move types 5 and 10 are handled; any other type leaves go untouched.
	if ((go.imovetype != 5) & (go.imovetype != 10)) {
		return smc_hermitetospline;
	}
	go.dp1 = vstart.dx;
	go.dp2 = vdest.dx;
	// Tangents are stored divided by 3. For example, a start tangent dx of 6 becomes 2.
	go.dp3 = (vtangentstart.dx / 3.0);
	go.dp4 = (vtangentdest.dx / 3.0);
	go.dp5 = vstart.dy;
	go.dp6 = vdest.dy;
	go.dp7 = (vtangentstart.dy / 3.0);
	go.dp8 = (vtangentdest.dy / 3.0);
	// Type 5 fills x and y only and leaves dp9 to dp12 as they were.
	if ((go.imovetype == 10)) {
		go.dp9 = vstart.dz;
		go.dp10 = vdest.dz;
		go.dp11 = (vtangentstart.dz / 3.0);
		go.dp12 = (vtangentdest.dz / 3.0);
	}
	__globalContext.Sm3cnc.Smc_transfsplhp(go, globalContext);
	// dt1 and dt2 are set after the conversion so the segment runs over parameters 0 to 1.
	go.dt1 = 0.0;
	go.dt2 = 1.0;
	return smc_hermitetospline;
}
        }

    }

} // namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
