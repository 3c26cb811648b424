/*
 * Holds a 3D vector as three doubles dx, dy and dz. The context constructor zeroes them through
 * FB_Init and __init. The parameterless constructor sets nothing explicitly, which leaves the C#
 * default of 0.
 */
namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math {
    public class Smc_vector3d {
        public double dx;
        public double dy;
        public double dz;
        public Smc_vector3d(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            _ = (__GlobalContext)(object)globalContext;
            FB_Init(false, false, globalContext);
        }
        public Smc_vector3d() {
        }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            _ = (__GlobalContext)(object)globalContext;
            dx = 0;
            dy = 0;
            dz = 0;
        }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            _ = (__GlobalContext)(object)globalContext;
            // Skipping FB_Init here loses nothing, because __MOVE overwrites all three fields
            // straight after.
            Smc_vector3d a = new Smc_vector3d();
            a.__MOVE(this, globalContext);
            return a;
        }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            Smc_vector3d a = (Smc_vector3d)obj;
            dx = a.dx;
            dy = a.dy;
            dz = a.dz;
        }
        /// <summary>
        /// Both flags are ignored, and every call returns false.
        /// </summary>
        public virtual bool FB_Init(bool bInitRetains, bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            __init(globalContext);
            return false;
        }
    }
}
