/*
 * Holds a record of three IEC strings, a shape point, two flags, a colour value and a short, and
 * manages it through one cycle: the constructor calls arm, arm calls __init to reset every field,
 * and __getDeepCopy builds a fresh instance and pulls the source's state into it through __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem {
    using System;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    
    public partial class Bwv {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString bwp;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString bwq;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString bwr;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint bww;
        
        public bool bbw;
        
        public long bbx;
        
        public short afi;
        
        public bool bwx;
        
        /// <summary>
        /// Construction runs arm with both flags false, so a new Bwv already holds the defaults
        /// from __init; the cast throws InvalidCastException if GlobalContext is not a
        /// __GlobalContext.
        /// </summary>
        public Bwv(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            @arm(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Each string and the point are replaced by new objects, so references a caller kept to
        /// the old ones are no longer shared with this record.
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            this.bwp = new __IecString("");
            this.bwq = new __IecString("");
            this.bwr = new __IecString("");
            this.bbw = false;
            this.bbx = @__GlobalContext.Visuelembase.Constants2.ColorWhite;
            this.afi = ((short)(0));
            this.bww = new ShapePoint(GlobalContext);
            this.bww.X = 0;
            this.bww.Y = 0;
            // The point starts at the origin with both extras set to 76.
            this.bww.Extra2 = ((short)(76));
            this.bww.Extra1 = ((short)(76));
            this.bwx = false;
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            Bwv @__Result_ = new Bwv(GlobalContext);
            @__Result_.__MOVE(this, GlobalContext);
            return @__Result_;
        }
        
        /// <summary>
        /// Copies in place: the strings copy through their own __MOVE into the existing objects,
        /// value fields are assigned, and bww is replaced by a deep copy so the two records never
        /// share a point; obj must be a Bwv or the cast throws.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            Bwv @__source = ((Bwv)(obj));
            this.bwp.__MOVE(@__source.bwp);
            this.bwq.__MOVE(@__source.bwq);
            this.bwr.__MOVE(@__source.bwr);
            this.bbw = @__source.bbw;
            this.bbx = @__source.bbx;
            this.afi = @__source.afi;
            this.bww = ((ShapePoint)(@__source.bww.__getDeepCopy(GlobalContext)));
            this.bwx = @__source.bwx;
        }
        
        /// <summary>
        /// Both flag arguments are ignored; arm reinitialises through __init and always returns
        /// false, so calling it on a live record discards all its state.
        /// </summary>
        public virtual bool arm(bool bwz, bool baj, IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            this.__init(GlobalContext);
            bool arm = false;
            return arm;
        }
    }
}
