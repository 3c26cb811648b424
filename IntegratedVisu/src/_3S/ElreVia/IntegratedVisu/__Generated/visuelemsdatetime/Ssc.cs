/*
 * Ssc holds three blocks: rg, an Eh; ssd, an Sse; and ssg, an Ssh. The context constructor creates
 * them through arm and __init. __getDeepCopy constructs a new Ssc, which first builds default
 * blocks, and __MOVE then replaces each one with what the source block's own __getDeepCopy
 * returns.
 */
using _3S.ElreVia.VisuGenerated;
using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelembase;


namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
    public class Ssc
    {
        public Eh rg;
        public Sse ssd;
        public Ssh ssg;

        public Ssc(IGlobalContext GlobalContext)
        {
            #region DUT-Instances
            __GlobalContext cGlobalContext = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
            #endregion
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext cGlobalContext = (__GlobalContext)GlobalContext;
            rg = new Eh(GlobalContext);
            ssd = new Sse(GlobalContext);
            ssg = new Ssh(GlobalContext);
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext cGlobalContext = (__GlobalContext)GlobalContext;

            Ssc retVal = new Ssc(GlobalContext);
            retVal.__MOVE(this, GlobalContext);
            return retVal;
        }

        /// <summary>
        /// The blocks are replaced in order: rg, then ssd, then ssg. If ssd or ssg is null in the
        /// source, NullReferenceException is thrown after the earlier ones are already replaced.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Ssc tmp = (Ssc)obj;
            rg = (Eh)tmp.rg.__getDeepCopy(GlobalContext);
            ssd = (Sse)tmp.ssd.__getDeepCopy(GlobalContext);
            ssg = (Ssh)tmp.ssg.__getDeepCopy(GlobalContext);
        }

        /// <summary>
        /// Neither flag is read. The method always returns false after __init builds new blocks.
        /// </summary>
        public virtual bool arm(bool crs, bool baj, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool bRetVal = false;
            return bRetVal;
        }
    }
}
