/*
 * Pairs a 3x3 matrix mr with a 3D vector vt as one value, using the same create, copy and init
 * pattern as the other types here. Construction calls FB_Init, which allocates a new matrix and
 * vector. __getDeepCopy builds a fresh frame and fills it through __MOVE.
 */
namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math {
    public class Smc_frame {
        public Smc_matrix3 mr;
        public Smc_vector3d vt;
        public Smc_frame(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            _ = (__GlobalContext)(object)globalContext;
            FB_Init(false, false, globalContext);
        }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            _ = (__GlobalContext)(object)globalContext;
            mr = new Smc_matrix3(globalContext);
            vt = new Smc_vector3d(globalContext);
        }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            _ = (__GlobalContext)(object)globalContext;
            Smc_frame a = new Smc_frame(globalContext);
            a.__MOVE(this, globalContext);
            return a;
        }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            Smc_frame a = (Smc_frame)obj;
            // Replaces both members with new objects copied from the source's, so later writes to
            // this frame's vt fields do not reach the source.
            mr = (Smc_matrix3)a.mr.__getDeepCopy(globalContext);
            vt = (Smc_vector3d)a.vt.__getDeepCopy(globalContext);
        }
        public virtual bool FB_Init(bool bInitRetains, bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            __init(globalContext);
            return false;
        }
    }
}
