/*
 * Holds a flag, a short and two longs, and supports copying them by value between instances. The
 * constructor resets all four through arm, which calls __init. __getDeepCopy builds a fresh
 * instance and then pulls every field across with __MOVE.
 */
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;


namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
    /// <summary>
    /// Flag, short and two long values; all start at false or zero.
    /// </summary>
    public class Ssh
    {
        public bool ssi;
        public short ssj;
        public long agp;
        public long qv;

        public Ssh(IGlobalContext GlobalContext)
        {
            #region DUT-Instances
            // The cast throws InvalidCastException unless the context passed in is a
            // __GlobalContext.
            __GlobalContext cGlobalContext = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
            #endregion
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext cGlobalContext = (__GlobalContext)GlobalContext;
            ssi = false;
            ssj = 0;
            agp = 0;
            qv = 0;
        }

        /// <summary>
        /// Builds a fully initialised instance, then overwrites every field from this one.
        /// </summary>
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext cGlobalContext = (__GlobalContext)GlobalContext;

            // The constructor zeroes the fields first, and __MOVE then overwrites all four of
            // them.
            Ssh retVal = new Ssh(GlobalContext);
            retVal.__MOVE(this, GlobalContext);
            return retVal;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            // A non-Ssh argument throws InvalidCastException here. With null, the first field read
            // throws NullReferenceException. All four fields are value types, so the target shares
            // no state with the source.
            Ssh tmp = (Ssh)obj;
            ssi = tmp.ssi;
            ssj = tmp.ssj;
            agp = tmp.agp;
            qv = tmp.qv;
        }

        public virtual bool arm(bool crs, bool baj, IGlobalContext GlobalContext)
        {
            // Both bool arguments are ignored, and the method always returns false after
            // resetting.
            __init(GlobalContext);
            bool bRetVal = false;
            return bRetVal;
        }
    }
}
