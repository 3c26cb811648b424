/*
 * Stores one plot bound as a Valid flag, a float Value and a long Stamp. The context constructor
 * resets all three to false, zero and zero, so a fresh bound is not valid. The parameterless
 * constructor leaves the same values through C# field defaults. Deep copy copies all three fields
 * by value, so copies never share state with their source.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
	using System;
    
    /// <summary>
    /// Value is taken into account only when Valid is true, as CompareBounds shows.
    /// </summary>
    public class PlotBound
    {
        public bool Valid;

        public float Value;

        public long Stamp;

        public PlotBound(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            this.Reset(false, false, GlobalContext);
        }

        /// <summary>
        /// Used by __getDeepCopy, where __MOVE sets every field right after construction.
        /// </summary>
        public PlotBound()
        {
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            this.Valid = false;
            this.Value = ((Single)(0));
            this.Stamp = 0L;
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            PlotBound __deepcopyobject = new PlotBound();
            __deepcopyobject.__MOVE(this, GlobalContext);
            return __deepcopyobject;
        }

        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PlotBound __src = ((PlotBound)(obj));
            this.Valid = __src.Valid;
            this.Value = ((Single)(__src.Value));
            this.Stamp = __src.Stamp;
        }

        /// <summary>
        /// Both flags are ignored. Every call makes the bound invalid with zero Value and Stamp,
        /// and then returns false.
        /// </summary>
        public virtual bool Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
    }
}
