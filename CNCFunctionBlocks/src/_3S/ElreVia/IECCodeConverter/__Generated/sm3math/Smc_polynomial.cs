/*
 * Holds a short deg and an 11-entry double array ad, created, initialized and copied the same way
 * as the other types here. FB_Init sets deg to 0 and creates the array. __MOVE copies deg, then
 * passes the source's array before this one's to __ArrayCopy.__MOVE.
 */
namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math {
    public class Smc_polynomial {
        public short deg;
        public double[] ad;
        public Smc_polynomial(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            _ = (__GlobalContext)(object)globalContext;
            FB_Init(false, false, globalContext);
        }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            _ = (__GlobalContext)(object)globalContext;
            deg = 0;
            // 11 entries is smc_max_poly_degree (10) plus one, which gives one slot for each value
            // of deg from 0 to 10 if the entries are indexed by it.
            ad = PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__ArrayCopy.__CREATE_0(new int[] { 11 }, globalContext);
        }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            _ = (__GlobalContext)(object)globalContext;
            Smc_polynomial a = new Smc_polynomial(globalContext);
            a.__MOVE(this, globalContext);
            return a;
        }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            Smc_polynomial a = (Smc_polynomial)obj;
            deg = a.deg;
            PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__ArrayCopy.__MOVE(a.ad, ad, globalContext);
        }
        public virtual bool FB_Init(bool bInitRetains, bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            __init(globalContext);
            return false;
        }
    }
}
