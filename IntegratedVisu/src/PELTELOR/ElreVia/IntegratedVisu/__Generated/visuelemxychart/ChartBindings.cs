/*
 * Holds four BoolVariable references for a chart and keeps them in a fixed lifecycle. The
 * constructor calls ResetState, which calls __init to set every reference to null. __getDeepCopy
 * builds a fresh instance, already reset, and then pulls the source's fields into it through
 * __MOVE. Every method here except __MOVE and Release casts GlobalContext to __GlobalContext, so
 * passing any other IGlobalContext implementation throws InvalidCastException.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
    using System;
    using PELTELOR.ElreVia.ConvertedIECCode;
    public class ChartBindings
    {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable ValueSource;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable LabelSource;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable ColorSource;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable TooltipSource;
        public ChartBindings(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext__ = (__GlobalContext)GlobalContext;
            this.ResetState(false, false, GlobalContext);
        }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext__ = (__GlobalContext)GlobalContext;
            ValueSource = null;
            LabelSource = null;
            ColorSource = null;
            TooltipSource = null;
        }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext__ = (__GlobalContext)GlobalContext;
            // The new instance has already been nulled by its own constructor, so __MOVE
            // overwrites null fields rather than earlier bindings.
            ChartBindings __ChartBindings = new ChartBindings(GlobalContext);
            __ChartBindings.__MOVE(this, GlobalContext);
            return __ChartBindings;
        }
        /// <summary>
        /// Copies the four references as they are, so the original and the copy share the same
        /// BoolVariable objects. obj must be a ChartBindings or the cast throws.
        /// </summary>
        public virtual void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            ChartBindings __obj__ = (ChartBindings)obj;
            ValueSource = __obj__.ValueSource;
            LabelSource = __obj__.LabelSource;
            ColorSource = __obj__.ColorSource;
            TooltipSource = __obj__.TooltipSource;
        }
        /// <summary>
        /// Ignores __execute and __useContext, runs __init so every binding is back to null, and
        /// always returns false.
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
