/*
 * Ssa's constructor runs arm, which calls __init to build fresh zalvador and ssm blocks.
 * __getDeepCopy builds such an instance and then has __MOVE overwrite both fields with copies made
 * by the source blocks' own __getDeepCopy. The context must be a __GlobalContext, or the cast in
 * each method throws.
 */
using _3S.ElreVia.VisuGenerated;
using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelembase;


namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
    /// <summary>
    /// Groups two settings blocks, zalvador and ssm; both are created by the constructor and cloned by
    /// __MOVE.
    /// </summary>
    public class Ssa
    {
        public Ssc zalvador;
        public Ssn ssm;

        public Ssa(IGlobalContext GlobalContext)
        {
            #region DUT-Instances
            __GlobalContext cGlobalContext = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
            #endregion
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext cGlobalContext = (__GlobalContext)GlobalContext;
            zalvador = new Ssc(GlobalContext);
            ssm = new Ssn(GlobalContext);
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext cGlobalContext = (__GlobalContext)GlobalContext;

            Ssa retVal = new Ssa(GlobalContext);
            retVal.__MOVE(this, GlobalContext);
            return retVal;
        }

        /// <summary>
        /// obj must be an Ssa. Both fields are reassigned to new objects rather than filled in
        /// place, so anything still holding the old blocks does not see the copied values. A null
        /// block in the source throws NullReferenceException.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Ssa tmp = (Ssa)obj;
            zalvador = (Ssc)tmp.zalvador.__getDeepCopy(GlobalContext);
            ssm = (Ssn)tmp.ssm.__getDeepCopy(GlobalContext);
        }

        /// <summary>
        /// crs and baj are not read. The method only runs __init and returns false.
        /// </summary>
        public virtual bool arm(bool crs, bool baj, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool bRetVal = false;
            return bRetVal;
        }
    }
}
