/*
 * Holds the baq flag and three numeric fields, all reset to false or 0 by __init, which the
 * constructor reaches through arm. __getDeepCopy makes an independent copy because __MOVE copies
 * every field by value.
 */
#pragma warning disable 109
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.ConvertedIECCode;

    public class Urg {
        public bool baq;
        public short urh;
        public long juh;
        public long ufr;
        public Urg(IGlobalContext GlobalContext) {
            arm(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext) {
            baq = (bool)false;
            urh = (short)0;
            juh = (long)0;
            ufr = (long)0;
        }
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            Urg copy = new Urg(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            Urg orig = (Urg)obj;
            baq = orig.baq;
            urh = orig.urh;
            juh = orig.juh;
            ufr = orig.ufr;
        }
        /// <summary>
        /// Ignores cyt and baj, restores the defaults and returns false.
        /// </summary>
        public virtual bool arm(bool cyt, bool baj, IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool __functionValue;
            __functionValue = false;
            return __functionValue;
        }
    }
}
