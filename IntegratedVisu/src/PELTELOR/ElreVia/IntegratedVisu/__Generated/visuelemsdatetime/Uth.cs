/*
 * Holds four short settings: uti, utk, uc and ud, with __init defaults of 1, 2, 200 and 200. The
 * constructor applies these through arm. __MOVE copies all four by value, so __getDeepCopy yields
 * an independent instance, and calling arm again restores the defaults.
 */
#pragma warning disable 109
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.ConvertedIECCode;

    public class Uth {
        public short uti;
        public short utk;
        public short uc;
        public short ud;
        public Uth(IGlobalContext GlobalContext) {
            arm(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext) {
            uti = (short)1;
            utk = (short)2;
            uc = (short)200;
            ud = (short)200;
        }
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            Uth copy = new Uth(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            Uth orig = (Uth)obj;
            uti = orig.uti;
            utk = orig.utk;
            uc = orig.uc;
            ud = orig.ud;
        }
        /// <summary>
        /// Both flags are ignored, and the result is always false.
        /// </summary>
        public virtual bool arm(bool cyt, bool baj, IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool __functionValue;
            __functionValue = false;
            return __functionValue;
        }
    }
}
