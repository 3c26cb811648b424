/*
 * Stores a 3x3 matrix as a flat array of 9 doubles. The constructor calls FB_Init, which creates
 * the array through __ArrayCopy.__CREATE_0. __getDeepCopy constructs a new matrix, whose array
 * comes from its own FB_Init call, and then __MOVE fills it from the source.
 */
namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math {
    public class Smc_matrix3 {
        public double[] aelems;
        public Smc_matrix3(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            _ = (__GlobalContext)(object)globalContext;
            FB_Init(false, false, globalContext);
        }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            _ = (__GlobalContext)(object)globalContext;
            // Indices run from 0 to 8, and the identity matrix in Global_Constants puts its ones
            // at 0, 4 and 8, the diagonal.
            aelems = PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__ArrayCopy.__CREATE_0(new int[] { 9 }, globalContext);
        }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            _ = (__GlobalContext)(object)globalContext;
            Smc_matrix3 a = new Smc_matrix3(globalContext);
            a.__MOVE(this, globalContext);
            return a;
        }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            // The source's array is passed first and this matrix's array second.
            PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__ArrayCopy.__MOVE(((Smc_matrix3)obj).aelems, aelems, globalContext);
        }
        public virtual bool FB_Init(bool bInitRetains, bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            __init(globalContext);
            return false;
        }
    }
}
