/*
 * Holds two flags and a Qsj part, with a fixed life cycle. The constructor calls arm, arm calls
 * __init to set the defaults, and __getDeepCopy builds a fresh instance that __MOVE then
 * overwrites with the source's values.
 */
using System;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {

    public class Qsi {
        public bool nnh;
        public bool nni;
        public Qsj nyl;
        public Qsi(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            arm(false, false, GlobalContext);
        }
        /// <summary>
        /// __init always creates a new Qsj, so nyl is never null after construction, which __MOVE
        /// needs for its deep copy.
        /// </summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            // nnh starts true while nni starts false.
            nnh = true;
            nni = false;
            nyl = new Qsj(GlobalContext);
        }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            Qsi copy = new Qsi(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // The flags are copied by value and the Qsj part is deep-copied, so a later change to
            // either instance never reaches the other.
            Qsi source = (Qsi)obj;
            nnh = source.nnh;
            nni = source.nni;
            nyl = (Qsj)source.nyl.__getDeepCopy(GlobalContext);
        }
        /// <summary>
        /// The bool arguments are not read. Any call restores the __init defaults, replaces the
        /// current Qsj and returns false.
        /// </summary>
        public virtual bool arm(bool ckh, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool result = false;
            return result;
        }
    }
}
