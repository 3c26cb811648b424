/*
 * Gives each instance two Int64 values from the global constants, a cleared flag and a fresh Cek.
 * The constructor resets state through arm, and arm calls __init. Copying runs the other way:
 * __getDeepCopy builds a new instance, then __MOVE overwrites it from the source and deep-copies
 * cej, so the source and the copy never share it.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem {
    using System;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    
    /// <summary>
    /// Holds two colour-like values taken from the global table, plus a nested list holder.
    /// </summary>
    public class Ceh {
        
        public long agp;
        
        public long qv;
        
        public bool cei;
        
        public Cek cej;
        
        /// <summary>
        /// Construction goes through arm, so every new instance leaves the constructor with the
        /// field values __init assigns.
        /// </summary>
        public Ceh(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            @arm(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            this.agp = @__GlobalContext.Visuelembase.Constants2.ColorArgbBlue;
            this.qv = @__GlobalContext.Visuelembase.Constants2.ColorArgbSilver;
            this.cei = false;
            // A new list holder per instance. Deep-copied in __MOVE.
            this.cej = new Cek(GlobalContext);
        }
        
        /// <summary>
        /// The Cek made by the constructor is replaced inside __MOVE, so the result holds a copy of
        /// the source's cej, not an empty one.
        /// </summary>
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            Ceh @__Result_ = new Ceh(GlobalContext);
            @__Result_.__MOVE(this, GlobalContext);
            return @__Result_;
        }
        
        /// <summary>
        /// A null obj throws NullReferenceException at the first field read, and an object of
        /// another type throws InvalidCastException. A source whose cej is null also throws.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            Ceh @__source = ((Ceh)(obj));
            this.agp = @__source.agp;
            this.qv = @__source.qv;
            this.cei = @__source.cei;
            this.cej = ((Cek)(@__source.cej.__getDeepCopy(GlobalContext)));
        }
        
        /// <summary>
        /// Every call reruns __init, so calling arm on a live instance throws away its current
        /// values and its cej. The result is always false.
        /// </summary>
        public virtual bool arm(bool bwz, bool baj, IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            this.__init(GlobalContext);
            bool arm = false;
            return arm;
        }
    }
}
