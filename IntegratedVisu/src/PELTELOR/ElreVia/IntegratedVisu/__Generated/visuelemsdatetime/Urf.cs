/*
 * Holds a flag, a short and a long, named like the first three scalars of Urc. The constructor
 * resets them to false and 0 through arm and __init. __getDeepCopy returns a new instance filled
 * by __MOVE, which copies each field by value.
 */
#pragma warning disable 109
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.ConvertedIECCode;

    public class Urf {
        public bool ufu;
        public short ufv;
        public long mwi;
        public Urf(IGlobalContext GlobalContext) {
            arm(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext) {
            ufu = (bool)false;
            ufv = (short)0;
            mwi = (long)0;
        }
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            Urf copy = new Urf(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            Urf orig = (Urf)obj;
            ufu = orig.ufu;
            ufv = orig.ufv;
            mwi = orig.mwi;
        }
        /// <summary>
        /// Ignores both flags and always returns false.
        /// </summary>
        public virtual bool arm(bool cyt, bool baj, IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool __functionValue;
            __functionValue = false;
            return __functionValue;
        }
    }
}
