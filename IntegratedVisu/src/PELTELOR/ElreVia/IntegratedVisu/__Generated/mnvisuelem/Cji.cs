/*
 * Holds a set of display settings: two flags, two shorts, two colour values read from the global
 * context's Visuelembase constants, a string and a GradientData. The constructor calls arm, which
 * resets every field through __init, so each new instance starts at these defaults. __getDeepCopy
 * builds such a fresh instance and fills it with __MOVE, which copies the plain values, moves the
 * string in place and swaps in a deep copy of the source's gradient.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem {
    using System;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    
    public partial class Cji {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString cdm;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GradientData cep;
        
        public bool cjj;
        
        public short cjk;
        
        public long qv;
        
        public short vi;
        
        public long cjl;
        
        public bool ceo;
        
        public Cji(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            @arm(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            // The gradient flag defaults to false, although a gradient object is still created
            // below.
            this.cjj = true;
            this.cjk = ((short)(5));
            this.qv = @__GlobalContext.Visuelembase.Constants2.ColorArgbSilver;
            this.vi = ((short)(1));
            this.cdm = new __IecString("");
            this.cjl = @__GlobalContext.Visuelembase.Constants2.ColorWhite;
            this.ceo = false;
            this.cep = new GradientData(GlobalContext);
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            // The constructor has already reset the new instance, so __MOVE only overwrites fields
            // and never finds cdm null.
            Cji @__Result_ = new Cji(GlobalContext);
            @__Result_.__MOVE(this, GlobalContext);
            return @__Result_;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            // An object of another type throws InvalidCastException. A null obj passes the cast
            // but throws NullReferenceException on the first field read.
            Cji @__source = ((Cji)(obj));
            this.cjj = @__source.cjj;
            this.cjk = @__source.cjk;
            this.qv = @__source.qv;
            this.vi = @__source.vi;
            // The string is copied in place, so the target must already hold a string from __init.
            this.cdm.__MOVE(@__source.cdm);
            this.cjl = @__source.cjl;
            this.ceo = @__source.ceo;
            this.cep = ((GradientData)(@__source.cep.__getDeepCopy(GlobalContext)));
        }
        
        public virtual bool arm(bool bwz, bool baj, IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            this.__init(GlobalContext);
            // bwz and baj are never read, so arm always resets and returns false whatever is
            // passed.
            bool arm = false;
            return arm;
        }
    }
}
