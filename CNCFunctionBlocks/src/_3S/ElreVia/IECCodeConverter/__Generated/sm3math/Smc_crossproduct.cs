/*
 * Computes the 3D cross product of two vectors: a caller sets v1 and v2, calls __main, and reads
 * the result from v. The constructor runs FB_Init, which allocates three fresh vectors.
 * __getDeepCopy builds a new instance and copies each vector into it, so the copy shares no vector
 * objects with the source.
 */
namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math {
    public class Smc_crossproduct {
        public Smc_vector3d v1;
        public Smc_vector3d v2;
        public Smc_vector3d v;
        public Smc_crossproduct(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            _ = (__GlobalContext)(object)globalContext;
            FB_Init(false, false, globalContext);
        }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            _ = (__GlobalContext)(object)globalContext;
            v1 = new Smc_vector3d(globalContext);
            v2 = new Smc_vector3d(globalContext);
            v = new Smc_vector3d(globalContext);
        }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            _ = (__GlobalContext)(object)globalContext;
            Smc_crossproduct a = new Smc_crossproduct(globalContext);
            a.__MOVE(this, globalContext);
            return a;
        }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            Smc_crossproduct a = (Smc_crossproduct)obj;
            v1 = (Smc_vector3d)a.v1.__getDeepCopy(globalContext);
            v2 = (Smc_vector3d)a.v2.__getDeepCopy(globalContext);
            v = (Smc_vector3d)a.v.__getDeepCopy(globalContext);
        }
        public virtual bool FB_Init(bool bInitRetains, bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            __init(globalContext);
            return false;
        }
        public virtual void __main(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            // The result is v1 × v2, so swapping the inputs negates it; e.g. v1=(1,0,0) and
            // v2=(0,1,0) give (0,0,1). v must be a different object from v1 and v2, because dx is
            // written before the later lines read v1.dx and v2.dx.
            v.dx = v1.dy * v2.dz - v1.dz * v2.dy;
            v.dy = v1.dz * v2.dx - v1.dx * v2.dz;
            v.dz = v1.dx * v2.dy - v1.dy * v2.dx;
        }
    }
}
