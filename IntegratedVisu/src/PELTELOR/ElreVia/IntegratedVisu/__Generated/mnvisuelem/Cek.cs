/*
 * Holds an array of Cen and a short, with the constructor calling arm, arm resetting through
 * __init, and __getDeepCopy creating a new instance filled through __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem {
    using System;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    
    public class Cek {
        
        public Cen[] cel;
        
        public short cem;
        
        public Cek(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            @arm(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            // cel starts as the NullObject constant, not as an array created here, so code that
            // indexes it needs a real array assigned first.
            this.cel = ((Cen[])(@__GlobalContext.Visuelembase.Constants2.NullObject));
            this.cem = ((short)(0));
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            Cek @__Result_ = new Cek(GlobalContext);
            @__Result_.__MOVE(this, GlobalContext);
            return @__Result_;
        }
        
        /// <summary>
        /// The array is copied by reference: a deep copy of Cek shares the same array and Cen
        /// objects as its source, so editing an entry through either changes both.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            Cek @__source = ((Cek)(obj));
            this.cel = @__source.cel;
            this.cem = @__source.cem;
        }
        
        public virtual bool arm(bool bwz, bool baj, IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            this.__init(GlobalContext);
            bool arm = false;
            return arm;
        }
    }
}
