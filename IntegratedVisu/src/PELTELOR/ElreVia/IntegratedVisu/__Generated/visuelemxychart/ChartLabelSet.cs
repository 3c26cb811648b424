/*
 * Keeps three BoolVariable label references that start as null, because construction runs
 * ResetState, which hands the work to __init. Copying goes through __getDeepCopy, which creates a
 * reset instance and lets __MOVE take over the source's references. Each method except __MOVE and
 * Release casts GlobalContext to __GlobalContext and throws on any other implementation.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
    using System;
    using PELTELOR.ElreVia.ConvertedIECCode;
    public class ChartLabelSet
    {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable FirstLabel;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable SecondLabel;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable ThirdLabel;
        public ChartLabelSet(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext__ = (__GlobalContext)GlobalContext;
            this.ResetState(false, false, GlobalContext);
        }
        /// <summary>
        /// Runs from ResetState during construction, but it can also be called on a live instance,
        /// which drops any labels bound before.
        /// </summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext__ = (__GlobalContext)GlobalContext;
            FirstLabel = null;
            SecondLabel = null;
            ThirdLabel = null;
        }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext__ = (__GlobalContext)GlobalContext;
            ChartLabelSet __ChartLabelSet = new ChartLabelSet(GlobalContext);
            __ChartLabelSet.__MOVE(this, GlobalContext);
            return __ChartLabelSet;
        }
        /// <summary>
        /// Assigns the references directly, so after a copy both objects point at the same three
        /// BoolVariable instances, and a change made through one of those objects is seen through
        /// the other.
        /// </summary>
        public virtual void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            ChartLabelSet __obj__ = (ChartLabelSet)obj;
            FirstLabel = __obj__.FirstLabel;
            SecondLabel = __obj__.SecondLabel;
            ThirdLabel = __obj__.ThirdLabel;
        }
        /// <summary>
        /// Both flags are unused. The result is always false, returned after every label has been
        /// set back to null.
        /// </summary>
        public virtual bool ResetState(bool __execute, bool __useContext, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool arm__retValue__ = false;
            return arm__retValue__;
        }
        public virtual void Release(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
    }
}
