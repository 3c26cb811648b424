/*
 * Sse holds two long values, itc and ssf. The context constructor sets both to zero through arm
 * and __init. __getDeepCopy uses the parameterless constructor instead and then copies both values
 * with __MOVE, so a copy matches its source exactly.
 */
using _3S.ElreVia.VisuGenerated;
using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelembase;


namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
    public class Sse
    {
        public long itc;
        public long ssf;

        public Sse(IGlobalContext GlobalContext)
        {
            #region DUT-Instances
            __GlobalContext cGlobalContext = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
            #endregion
        }

        /// <summary>
        /// This constructor skips arm and __init, leaving itc and ssf at the long default of 0
        /// until __MOVE fills them.
        /// </summary>
        public Sse()
        {
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext cGlobalContext = (__GlobalContext)GlobalContext;
            itc = 0;
            ssf = 0;
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext cGlobalContext = (__GlobalContext)GlobalContext;

            // A context-free construction is enough here because __MOVE overwrites both fields
            // immediately.
            Sse retVal = new Sse();
            retVal.__MOVE(this, GlobalContext);
            return retVal;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Sse tmp = (Sse)obj;
            itc = tmp.itc;
            ssf = tmp.ssf;
        }

        public virtual bool arm(bool crs, bool baj, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool bRetVal = false;
            return bRetVal;
        }
    }
}
