/*
 * Defines a class with two short constants, 0 and 1, and a class holding three bool flags with
 * init, copy and move methods. Building Qsl with a global context calls arm, which runs __init to
 * set every flag true. The parameterless constructor leaves the flags false, and __getDeepCopy
 * then overwrites them from the source through __MOVE.
 */
using System;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
    public class Qse {
        public const short Qsf = 0;
        public const short Qsg = 1;
        public Qse() {
        }
    }
    public class Qsl {
        public bool qsm;
        public bool qsn;
        public bool qso;
        public Qsl(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            // Called only for the __init side effect, which sets all three flags true; the false
            // result is discarded.
            arm(false, false, GlobalContext);
        }
        public Qsl() {
        }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            qsm = true;
            qsn = true;
            qso = true;
        }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            Qsl copy = new Qsl();
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Throws InvalidCastException when obj is not a Qsl.
            Qsl source = (Qsl)obj;
            qsm = source.qsm;
            qsn = source.qsn;
            qso = source.qso;
        }
        public virtual bool arm(bool ckh, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Ignores ckh and baj; each call resets all flags to true and returns false.
            __init(GlobalContext);
            bool result = false;
            return result;
        }
    }
}
