/*
 * Holds a text-style setting made of two ShortPairState references, a FontSettings, several shorts
 * and a colour value read from the global context's Visuelembase constants. The constructor calls
 * arm, which runs __init and puts every field at its default, so cjv, cjw and cjx start at 2, 1
 * and 3. __getDeepCopy creates such a reset instance and then calls __MOVE. __MOVE copies the
 * shorts and the colour, shares the two ShortPairState references and deep-copies only the font
 * settings.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem {
    using System;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    
    public partial class Cjo {
        // The two bindings that the element (Cii) creates on first use of their keys (new ShortPairState).
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShortPairState cjp;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShortPairState cjq;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings rg;
        
        public short cjr;
        
        public short cjv;
        
        public short cjw;
        
        public short cjx;
        
        public long ane;
        
        public short cjk;
        
        public short vi;
        
        public short cka;
        
        public Cjo(IGlobalContext GlobalContext) {
            // The cast throws InvalidCastException unless the context is a __GlobalContext, so a
            // context of another type fails at construction.
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            @arm(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            // These start as null on reset. __MOVE copies them by reference.
            this.cjp = null;
            this.cjq = null;
            this.cjr = ((short)(0));
            // Defaults of 2, 1 and 3. Nothing in this file links them to the constant groups.
            this.cjv = ((short)(2));
            this.cjw = ((short)(1));
            this.cjx = ((short)(3));
            this.ane = @__GlobalContext.Visuelembase.Constants2.ColorArgbSilver;
            this.cjk = ((short)(0));
            this.vi = ((short)(1));
            this.rg = new visuelembase.FontSettings(GlobalContext);
            this.cka = ((short)(0));
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            // The constructor resets the new instance before __MOVE overwrites every field.
            Cjo @__Result_ = new Cjo(GlobalContext);
            @__Result_.__MOVE(this, GlobalContext);
            return @__Result_;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            Cjo @__source = ((Cjo)(obj));
            // cjp and cjq end up referring to the same objects as the source's, so a change made
            // through one object is seen through the other.
            this.cjp = @__source.cjp;
            this.cjq = @__source.cjq;
            this.cjr = @__source.cjr;
            this.cjv = @__source.cjv;
            this.cjw = @__source.cjw;
            this.cjx = @__source.cjx;
            this.ane = @__source.ane;
            this.cjk = @__source.cjk;
            this.vi = @__source.vi;
            // Only rg is deep-copied, and the copy replaces the FontSettings created in __init. A
            // null source.rg would throw here.
            this.rg = ((visuelembase.FontSettings)(@__source.rg.__getDeepCopy(GlobalContext)));
            this.cka = @__source.cka;
        }
        
        public virtual bool arm(bool bwz, bool baj, IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            this.__init(GlobalContext);
            bool arm = false;
            return arm;
        }
    }
}
