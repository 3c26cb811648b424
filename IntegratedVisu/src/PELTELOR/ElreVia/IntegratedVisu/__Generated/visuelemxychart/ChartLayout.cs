/*
 * Pairs a ChartBindings holder with a ChartLabelSet holder. The constructor goes through
 * ResetState to __init, which gives each instance its own new holders. __getDeepCopy builds such
 * an instance and then lets __MOVE swap its holders for copies taken from the source.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart {
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
    /// <summary>
    /// Groups one bindings set and one label set. __MOVE deep-copies both holders.
    /// </summary>
    public class ChartLayout
    {
        public ChartBindings Series;
        public ChartLabelSet Labels;
        public ChartLayout(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext__ = (__GlobalContext)GlobalContext;
            this.ResetState(false, false, GlobalContext);
        }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext__ = (__GlobalContext)GlobalContext;
            Series = new ChartBindings(GlobalContext);
            Labels = new ChartLabelSet(GlobalContext);
        }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext__ = (__GlobalContext)GlobalContext;
            ChartLayout __ChartLayout = new ChartLayout(GlobalContext);
            __ChartLayout.__MOVE(this, GlobalContext);
            return __ChartLayout;
        }
        public virtual void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Series and Labels are replaced by new objects rather than filled in place, so any
            // reference taken earlier to this instance's holders keeps the old contents. A null
            // obj or a null holder in the source throws NullReferenceException.
            ChartLayout __obj__ = (ChartLayout)obj;
            // Only the holders are new. The BoolVariable objects inside them stay shared, because
            // the nested __MOVE copies references.
            Series = (ChartBindings)__obj__.Series.__getDeepCopy(GlobalContext);
            Labels = (ChartLabelSet)__obj__.Labels.__getDeepCopy(GlobalContext);
        }
        /// <summary>
        /// Both flags are ignored. Each call rebuilds both holders through __init and returns
        /// false.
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
