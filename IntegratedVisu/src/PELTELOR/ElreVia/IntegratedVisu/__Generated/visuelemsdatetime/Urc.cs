/*
 * Holds a FontSettings value and nine scalar fields with value-copy behaviour. __init sets each
 * scalar to 0 or false except vi, which starts at 1, and allocates a new FontSettings. __MOVE
 * copies the scalars directly and deep-copies rg, so changing a copy's font settings leaves the
 * source untouched. The constructor reaches __init through arm.
 */
#pragma warning disable 109
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.ConvertedIECCode;

    public class Urc {
        public visuelembase.FontSettings rg;
        public bool ufu;
        public short ufv;
        public long mwi;
        public bool ugc;
        public short ugd;
        public long qv;
        public short uge;
        public short ugf;
        public short vi;
        public Urc(IGlobalContext GlobalContext) {
            arm(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext) {
            rg = new visuelembase.FontSettings(GlobalContext);
            ufu = (bool)false;
            ufv = (short)0;
            mwi = (long)0;
            ugc = (bool)false;
            ugd = (short)0;
            qv = (long)0;
            uge = (short)0;
            ugf = (short)0;
            vi = (short)1;
        }
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            Urc copy = new Urc(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            Urc orig = (Urc)obj;
            rg = (visuelembase.FontSettings)(orig.rg.__getDeepCopy(GlobalContext));
            ufu = orig.ufu;
            ufv = orig.ufv;
            mwi = orig.mwi;
            ugc = orig.ugc;
            ugd = orig.ugd;
            qv = orig.qv;
            uge = orig.uge;
            ugf = orig.ugf;
            vi = orig.vi;
        }
        /// <summary>
        /// Ignores both flags and returns false; calling it on a live object resets every field to
        /// the __init defaults and replaces rg with a new instance.
        /// </summary>
        public virtual bool arm(bool cyt, bool baj, IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool __functionValue;
            __functionValue = false;
            return __functionValue;
        }
    }
}
