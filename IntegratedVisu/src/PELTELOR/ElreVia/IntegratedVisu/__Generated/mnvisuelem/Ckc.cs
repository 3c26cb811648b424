/*
 * Holds a setting made of two ShortPairState references, two float sizes, several shorts, a colour
 * value read from the global context, a Fenvavel and a FontSettings. The constructor calls arm,
 * which runs __init, so every new instance starts with ckf at 20, ckg at 5 and fresh nested
 * objects. __getDeepCopy creates such an instance and then calls __MOVE. __MOVE copies the values,
 * shares the two ShortPairState references and replaces cdr and rg with deep copies of the
 * source's.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem {
    using System;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    
    public partial class Ckc {
        // The two bindings that the element (Cii) creates on first use of their keys (new ShortPairState).
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShortPairState ckd;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShortPairState cke;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings rg;
        
        public short cjr;
        
        public float ckf;
        
        public float ckg;
        
        public short cjx;
        
        public long ane;
        
        public short cjk;
        
        public short vi;
        
        public Fenvavel cdr;
        
        public Ckc(IGlobalContext GlobalContext) {
            // The cast throws InvalidCastException unless the context is a __GlobalContext. This
            // check runs again in __init and __getDeepCopy.
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            @arm(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            // These start as null on reset and are shared by reference with copies.
            this.ckd = null;
            this.cke = null;
            this.cjr = ((short)(0));
            // Float defaults of 20 and 5. The casts in __MOVE do not change these values.
            this.ckf = 20f;
            this.ckg = 5f;
            this.cjx = ((short)(3));
            this.ane = @__GlobalContext.Visuelembase.Constants2.ColorArgbSilver;
            this.cjk = ((short)(0));
            this.vi = ((short)(1));
            // cdr and rg are created here, so a reset never leaves them null. __MOVE later
            // replaces them with copies of the source's instead of filling these objects.
            this.cdr = new Fenvavel(GlobalContext);
            this.rg = new visuelembase.FontSettings(GlobalContext);
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            Ckc @__Result_ = new Ckc(GlobalContext);
            @__Result_.__MOVE(this, GlobalContext);
            return @__Result_;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            // An object of another type throws InvalidCastException. A null source, or a null cdr
            // or rg inside it, throws NullReferenceException.
            Ckc @__source = ((Ckc)(obj));
            // ckd and cke are copied by reference, so the copy and the source share these
            // bindings.
            this.ckd = @__source.ckd;
            this.cke = @__source.cke;
            this.cjr = @__source.cjr;
            this.ckf = ((float)(@__source.ckf));
            this.ckg = ((float)(@__source.ckg));
            this.cjx = @__source.cjx;
            this.ane = @__source.ane;
            this.cjk = @__source.cjk;
            this.vi = @__source.vi;
            // Both nested objects are deep-copied, but the char array inside Fenvavel is still shared.
            this.cdr = ((Fenvavel)(@__source.cdr.__getDeepCopy(GlobalContext)));
            this.rg = ((visuelembase.FontSettings)(@__source.rg.__getDeepCopy(GlobalContext)));
        }
        
        public virtual bool arm(bool bwz, bool baj, IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            this.__init(GlobalContext);
            // bwz and baj are never read, so arm always resets the fields and returns false.
            bool arm = false;
            return arm;
        }
    }
}
