/*
 * Holds a small record of two references, two shorts and a flag, using one cycle: the constructor
 * calls arm, arm resets the fields through __init, and __getDeepCopy creates a new instance and
 * fills it through __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem {
    using System;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    
    public partial class Cdy {
        
        /// <summary>
        /// Two references that the record starts as null and copies by reference; no line reads them or gives
        /// their type (nothing creates Cdy): object, this build's own.
        /// </summary>
        public object cdz;
        
        public object cea;
        
        public short ceb;
        
        public bool cee;
        
        public short cef;
        
        public Cdy(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            @arm(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Defines the state that arm restores; cee starts true and cef starts at 5, unlike the
        /// zero defaults of the other value fields.
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            this.cdz = null;
            this.cea = null;
            this.ceb = ((short)(0));
            this.cee = true;
            this.cef = ((short)(5));
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            Cdy @__Result_ = new Cdy(GlobalContext);
            @__Result_.__MOVE(this, GlobalContext);
            return @__Result_;
        }
        
        /// <summary>
        /// Overwrites every field of this from obj, which must be a Cdy or the cast throws; after
        /// the call both records hold the same cdz and cea objects, so a change made through one is
        /// visible through the other.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            Cdy @__source = ((Cdy)(obj));
            this.cdz = @__source.cdz;
            this.cea = @__source.cea;
            this.ceb = @__source.ceb;
            this.cee = @__source.cee;
            this.cef = @__source.cef;
        }
        
        /// <summary>
        /// Both arguments are ignored; arm resets the record and always returns false.
        /// </summary>
        public virtual bool arm(bool bwz, bool baj, IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            this.__init(GlobalContext);
            bool arm = false;
            return arm;
        }
    }
}
