/*
 * Holds the sm3math constant and global tables shared by its functions, and resets vectors to the
 * origin.
 */
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
{
    public partial class __GlobalContext 
    {
        public partial class __Sm3math 
        {
            /// <summary>
            /// Supplies smc_pi to Smc_atan2.
            /// </summary>
            public PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Global_Constants Global_Constants;
            /// <summary>
            /// Supplies null_Renamed for the reference checks and the node and weight tables for
            /// Smc_calclengthspline.
            /// </summary>
            public PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Constants Constants;
            public PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Globals Globals;

/// <summary>
/// Sets all three components of pvec to 0.0 in place; the returned flag stays false.
/// </summary>
public bool Smc_vector3dinit (PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pvec, IGlobalContext globalContext)
{
	bool smc_vector3dinit = false;
	pvec.dx = 0.0;
	pvec.dy = 0.0;
	pvec.dz = 0.0;
	return smc_vector3dinit;
}
        }

    }

} // namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
