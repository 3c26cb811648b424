/*
 * Defines small data records with default values and copy routines, plus groups of short
 * constants. Bxf, Cdg, Cdo and Fenvavel share one lifecycle. The constructor calls arm, arm calls
 * __init to assign defaults, and __getDeepCopy builds a fresh default instance and then overwrites
 * it through __MOVE. Cdg nests a Cdo, a Fenvavel and a FontSettings, so copying a Cdg copies those
 * children recursively. Cby and Ceq have a separate __Init method instead; Cby gets its values
 * only there, while Ceq gets them in its constructor.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem {
    using System;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    
    
    public partial class Bxf {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings rg;
        
        public short ahz;
        
        public short aia;
        
        public Bxf(IGlobalContext GlobalContext) {
            // The cast result is not used here, but it still throws InvalidCastException if a
            // non-null context of another type is passed.
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            // Construction goes through arm so that a new object starts from exactly the defaults
            // __init assigns; arm ignores both flags.
            @arm(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            this.ahz = ((short)(1));
            this.aia = ((short)(4));
            // rg is replaced with a new FontSettings rather than reset in place, so calling __init
            // again drops any earlier font object.
            this.rg = new visuelembase.FontSettings(GlobalContext);
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            // The result is fully initialized by its constructor and then overwritten from this.
            // Any field that __MOVE does not copy keeps its default in the copy.
            Bxf @__Result_ = new Bxf(GlobalContext);
            @__Result_.__MOVE(this, GlobalContext);
            return @__Result_;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            // The shorts are copied by value and rg is deep-copied, so the two instances do not
            // share font settings afterward.
            Bxf @__source = ((Bxf)(obj));
            this.ahz = @__source.ahz;
            this.aia = @__source.aia;
            this.rg = ((visuelembase.FontSettings)(@__source.rg.__getDeepCopy(GlobalContext)));
        }
        
        /// <summary>
        /// bwz and baj are never read; the method always reinitializes all fields and returns
        /// false.
        /// </summary>
        public virtual bool arm(bool bwz, bool baj, IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            this.__init(GlobalContext);
            bool arm = false;
            return arm;
        }
    }
    
    public class Cby {
        
        public bool cbx;
        
        public long cbz;
        
        public Cby(IGlobalContext GlobalContext) {
        }

        /// <summary>
        /// The constructor assigns nothing, so cbx is false and cbz is 0 until __Init runs and sets
        /// the values below.
        /// </summary>
        public void __Init(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            this.cbx = false;
            this.cbz = 4278223040;
        }
    }
    
    public partial class Cdg {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString cdm;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings rg;
        
        public short cdh;
        
        public Cdo cdn;
        
        public Fenvavel cdr;
        
        public short cdu;
        
        public short cdv;
        
        public Cdg(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            @arm(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            this.cdh = ((short)(0));
            // cdm starts as an explicit empty string. Cdo and Fenvavel instead create theirs with
            // the parameterless constructor.
            this.cdm = new __IecString("");
            this.cdn = new Cdo(GlobalContext);
            this.rg = new visuelembase.FontSettings(GlobalContext);
            this.cdr = new Fenvavel(GlobalContext);
            this.cdu = ((short)(34));
            this.cdv = ((short)(22));
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            Cdg @__Result_ = new Cdg(GlobalContext);
            @__Result_.__MOVE(this, GlobalContext);
            return @__Result_;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            Cdg @__source = ((Cdg)(obj));
            this.cdh = @__source.cdh;
            // cdm is copied into the existing string object rather than replaced, which relies on
            // the constructor having created it through __init. The nested records below are
            // replaced by fresh deep copies instead.
            this.cdm.__MOVE(@__source.cdm);
            this.cdn = ((Cdo)(@__source.cdn.__getDeepCopy(GlobalContext)));
            this.rg = ((visuelembase.FontSettings)(@__source.rg.__getDeepCopy(GlobalContext)));
            this.cdr = ((Fenvavel)(@__source.cdr.__getDeepCopy(GlobalContext)));
            this.cdu = @__source.cdu;
            this.cdv = @__source.cdv;
        }
        
        public virtual bool arm(bool bwz, bool baj, IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            this.__init(GlobalContext);
            bool arm = false;
            return arm;
        }
    }
    
    /// <summary>
    /// These are four consecutive codes, 0 to 3, with gt as the zero value.
    /// </summary>
    public class Cdi {
        
        public const short gt = ((short)(0));
        
        public const short Cdj = ((short)(1));
        
        public const short Cdk = ((short)(2));
        
        public const short Cdl = ((short)(3));
    }
    
    public partial class Cdo {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString cdq;
        
        /// <summary>
        /// __init never assigns this array, so it is null on a new Cdo until it is set elsewhere.
        /// </summary>
        public char[] cdp;
        
        public Cdo(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            @arm(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            this.cdq = new __IecString();
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            Cdo @__Result_ = new Cdo(GlobalContext);
            @__Result_.__MOVE(this, GlobalContext);
            return @__Result_;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            Cdo @__source = ((Cdo)(obj));
            // Only the array reference is copied, so after a deep copy the source and the copy
            // share one char array, and a change to one element shows in both.
            this.cdp = @__source.cdp;
            this.cdq.__MOVE(@__source.cdq);
        }
        
        public virtual bool arm(bool bwz, bool baj, IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            this.__init(GlobalContext);
            bool arm = false;
            return arm;
        }
    }
    
    public partial class Fenvavel {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString cdq;
        
        public char[] cdt;
        
        public Fenvavel(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            @arm(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            this.cdq = new __IecString();
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            Fenvavel @__Result_ = new Fenvavel(GlobalContext);
            @__Result_.__MOVE(this, GlobalContext);
            return @__Result_;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            Fenvavel @__source = ((Fenvavel)(obj));
            // As in Cdo, the array reference is shared between the source and the copy, and cdq is
            // copied into the target's existing string.
            this.cdt = @__source.cdt;
            this.cdq.__MOVE(@__source.cdq);
        }
        
        public virtual bool arm(bool bwz, bool baj, IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            this.__init(GlobalContext);
            bool arm = false;
            return arm;
        }
    }
    
    public class Cec {
        
        public const short Ced = ((short)(0));
    }
    
    public class Ceq {
        
        public int cer;
        
        public int ces;
        
        public short cet;
        
        public short ceu;
        
        public short cev;
        
        public Ceq(IGlobalContext GlobalContext) {
            // Ceq sets its values in the constructor. Its __Init assigns nothing, so calling
            // __Init does not restore these values after they change.
            this.cer = 50;
            this.ces = 100;
            this.cet = ((short)(3));
            this.ceu = ((short)(1000));
            this.cev = ((short)(2000));
        }

        public void __Init(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
        }
    }
    
    public class Cjs {
        
        public const short Cjt = ((short)(0));
        
        public const short Cju = ((short)(1));
    }
    
    /// <summary>
    /// Cjy and Ckh both use the names gt for 0 and Cjz for 3 but are separate types, so these
    /// constants must be qualified by their class name.
    /// </summary>
    public class Cjy {
        
        public const short gt = ((short)(0));
        
        public const short im = ((short)(1));
        
        public const short ip = ((short)(2));
        
        public const short Cjz = ((short)(3));
    }
    
    public class Ckh {
        
        public const short gt = ((short)(0));
        
        public const short hr = ((short)(1));
        
        public const short ht = ((short)(2));
        
        public const short Cjz = ((short)(3));
    }
}
