/*
 * Builds one shared set of constants for the 3D math types: pi with degree and radian factors, a
 * polynomial degree limit, two tolerances, and a zero vector, identity matrix and identity frame.
 * Every value is set in the constructor, and __Init only casts the context to __GlobalContext.
 */
namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math {
    public class Global_Constants {
        public double smc_pi;
        public double smc_factor_deg_to_rad;
        public double smc_factor_rad_to_deg;
        public short smc_max_poly_degree;
        public double smc_lreal_eps;
        public double smc_g_eps;
        public Smc_vector3d smc_vector3d_zero;
        public Smc_matrix3 smc_matrix3_identity;
        public Smc_frame smc_frame_identity;
        public Global_Constants(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            smc_pi = 3.14159265358979;
            // Both factors are derived from smc_pi above, e.g. 90 * smc_factor_deg_to_rad ≈ 1.5708
            // and 1 * smc_factor_rad_to_deg ≈ 57.2958.
            smc_factor_deg_to_rad = smc_pi / 180.0;
            smc_factor_rad_to_deg = 180.0 / smc_pi;
            smc_max_poly_degree = 10;
            // Equals 2^-52, the gap between 1.0 and the next larger double.
            smc_lreal_eps = 2.22044604925031E-16;
            smc_g_eps = 1.0E-15;

            smc_vector3d_zero = new Smc_vector3d(globalContext);
            smc_vector3d_zero.dx = 0.0;
            smc_vector3d_zero.dy = 0.0;
            smc_vector3d_zero.dz = 0.0;

            // Initialize the identity matrix
            smc_matrix3_identity = new Smc_matrix3(globalContext);
            smc_matrix3_identity.aelems[0] = 1.0;
            smc_matrix3_identity.aelems[1] = 0.0;
            smc_matrix3_identity.aelems[2] = 0.0;

            smc_matrix3_identity.aelems[3] = 0.0;
            smc_matrix3_identity.aelems[4] = 1.0;
            smc_matrix3_identity.aelems[5] = 0.0;

            smc_matrix3_identity.aelems[6] = 0.0;
            smc_matrix3_identity.aelems[7] = 0.0;
            smc_matrix3_identity.aelems[8] = 1.0;

            // Initialize the identity frame
            smc_frame_identity = new Smc_frame(globalContext);
            // The frame takes its own copies rather than references to the constants above, so
            // writing into smc_frame_identity.vt leaves smc_vector3d_zero unchanged.
            smc_frame_identity.mr = (Smc_matrix3)smc_matrix3_identity.__getDeepCopy(globalContext);
            smc_frame_identity.vt = (Smc_vector3d)smc_vector3d_zero.__getDeepCopy(globalContext);
        }
        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            // The cast throws InvalidCastException when the context is of another type.
            _ = (__GlobalContext)(object)globalContext;
        }
    }
}
