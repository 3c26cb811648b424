/*
 * Holds two Qmb parts and gives them value semantics. Construction goes through arm, which calls
 * __init to create fresh parts. __getDeepCopy then builds a new instance and lets __MOVE replace
 * its fresh parts with deep copies of the source's.
 */
using System;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {

    /// <summary>
    /// __MOVE deep-copies both Qmb parts, so a copy never shares them with its source.
    /// </summary>
    public class Qqt {
        public Qmb jmh;
        public Qmb jmq;
        public Qqt(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            arm(false, false, GlobalContext);
        }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            jmh = new Qmb(GlobalContext);
            jmq = new Qmb(GlobalContext);
        }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            Qqt copy = new Qqt(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // obj must be a Qqt whose parts are non-null. Any other object throws
            // InvalidCastException at this cast.
            Qqt source = (Qqt)obj;
            jmh = (Qmb)source.jmh.__getDeepCopy(GlobalContext);
            jmq = (Qmb)source.jmq.__getDeepCopy(GlobalContext);
        }
        /// <summary>
        /// ckh and baj are not read. Every call replaces both parts with new Qmb instances and
        /// returns false.
        /// </summary>
        public virtual bool arm(bool ckh, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool result = false;
            return result;
        }
    }
}
