/*
 * Keeps one boolean flag, laq; the context constructor clears it through arm, and __getDeepCopy
 * fills a blank instance through __MOVE.
 */
#pragma warning disable 1591

using _3S.ElreVia;
using _3S.ElreVia.ConvertedIECCode;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelems
{
    public class Lap
    {
        public bool laq;
        public Lap(IGlobalContext GlobalContext)
        {
            __GlobalContext __ctx = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);  // default static initialization first!
        }

        /// <summary>
        /// Leaves laq at its default false; __getDeepCopy uses it before __MOVE copies the source's
        /// flag.
        /// </summary>
        public Lap() {}

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __ctx = (__GlobalContext)GlobalContext;
            laq = false;
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __ctx = (__GlobalContext)GlobalContext;
            Lap __copyobject = new Lap();
            __copyobject.__MOVE(this, GlobalContext);
            return __copyobject;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            // The cast throws if obj is not a Lap.
            Lap __instanceToCopy = (Lap)obj;
            this.laq = __instanceToCopy.laq;
        }

        /// <summary>
        /// Ignores dqc and baj, clears laq through __init and always returns false.
        /// </summary>
        public virtual bool arm(bool dqc, bool baj, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool TransArm = false;
            return TransArm;
        }
    }
}
