namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem {
    using System;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    
    
    public partial class Bwv {
        
        public bool bbw;
        
        public long bbx;
        
        public short afi;
        
        public bool bwx;
        
        /// <summary>
        /// Construction goes through arm, which runs __init, so every new instance starts with the
        /// defaults set there.
        /// </summary>
        public Bwv(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            @arm(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Sets every default, including the string and nested objects, so a fresh instance has
        /// none of them null. __MOVE relies on this for the string fields.
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            this.bwp = new __IecString("");
            this.bwq = new __IecString("");
            this.bwr = new __IecString("");
            this.bbw = false;
            // The default comes from the shared global table, so changing that table changes the
            // default of every instance created afterwards.
            this.bbx = @__GlobalContext.Visuelembase.Constants2.ColorWhite;
            this.afi = ((short)(0));
            // Creates a new nested object per instance, so instances never share it.
            this.bww = new ShapePoint(GlobalContext);
            this.bww.vf = 0;
            this.bww.vg = 0;
            this.bww.ud = ((short)(76));
            this.bww.uc = ((short)(76));
            this.bwx = false;
        }
        
        /// <summary>
        /// Builds a fully initialised instance first, then overwrites it from this one. Defaults
        /// not covered by __MOVE would survive in the copy.
        /// </summary>
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            Bwv @__Result_ = new Bwv(GlobalContext);
            @__Result_.__MOVE(this, GlobalContext);
            return @__Result_;
        }
        
        /// <summary>
        /// Throws InvalidCastException if obj is not a Bwv. The string fields are copied into the
        /// existing target strings, so the target must have been through __init.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            Bwv @__source = ((Bwv)(obj));
            this.bwp.__MOVE(@__source.bwp);
            this.bwq.__MOVE(@__source.bwq);
            this.bwr.__MOVE(@__source.bwr);
            this.bbw = @__source.bbw;
            this.bbx = @__source.bbx;
            this.afi = @__source.afi;
            // Deep-copies the nested object so that later edits to the copy do not reach the
            // source.
            this.bww = ((ShapePoint)(@__source.bww.__getDeepCopy(GlobalContext)));
            this.bwx = @__source.bwx;
        }
        
        /// <summary>
        /// The two flags are not read, and the result is always false. Calling arm resets every
        /// field to its default.
        /// </summary>
        public virtual bool arm(bool bwz, bool baj, IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            this.__init(GlobalContext);
            bool arm = false;
            return arm;
        }
    }
    
    public partial class Bxf {
        
        public short ahz;
        
        public short aia;
        
        public Bxf(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            @arm(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            this.ahz = ((short)(1));
            this.aia = ((short)(4));
            // Replaces any existing nested object with a new default one on every reset.
            this.rg = new visuelembase.FontSettings(GlobalContext);
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            Bxf @__Result_ = new Bxf(GlobalContext);
            @__Result_.__MOVE(this, GlobalContext);
            return @__Result_;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            Bxf @__source = ((Bxf)(obj));
            this.ahz = @__source.ahz;
            this.aia = @__source.aia;
            // Deep copy, so the copy and the source never share the nested object.
            this.rg = ((visuelembase.FontSettings)(@__source.rg.__getDeepCopy(GlobalContext)));
        }
        
        public virtual bool arm(bool bwz, bool baj, IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            this.__init(GlobalContext);
            bool arm = false;
            return arm;
        }
    }
    
    /// <summary>
    /// Unlike its neighbours, this constructor sets nothing. Fields stay false and 0 until __Init
    /// is called.
    /// </summary>
    public class Cby {
        
        public bool cbx;
        
        public long cbz;
        
        public Cby(IGlobalContext GlobalContext) {
        }

        public void __Init(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            this.cbx = false;
            // A fixed constant written as a long. It is applied only by __Init, never by the
            // constructor.
            this.cbz = 4278223040;
        }
    }
    
    public partial class Cdg {
        
        public short cdh;
        
        public Cdo cdn;
        
        public Fenvavel cdr;
        
        public short cdu;
        
        public short cdv;
        
        /// <summary>
        /// Construction resets every field through arm and __init.
        /// </summary>
        public Cdg(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            @arm(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            this.cdh = ((short)(0));
            this.cdm = new __IecString("");
            this.cdn = new Cdo(GlobalContext);
            this.rg = new visuelembase.FontSettings(GlobalContext);
            this.cdr = new Fenvavel(GlobalContext);
            // The defaults 34 and 22 are plain numbers. They are not taken from the global table.
            this.cdu = ((short)(34));
            this.cdv = ((short)(22));
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            Cdg @__Result_ = new Cdg(GlobalContext);
            @__Result_.__MOVE(this, GlobalContext);
            return @__Result_;
        }
        
        /// <summary>
        /// The string is copied in place and the three nested objects are deep-copied, so the
        /// result shares none of them with the source.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            Cdg @__source = ((Cdg)(obj));
            this.cdh = @__source.cdh;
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
    /// Option codes 0 to 3. The name gt is reused with the value 0 in other code groups in this
    /// file.
    /// </summary>
    public class Cdi {
        
        public const short gt = ((short)(0));
        
        public const short Cdj = ((short)(1));
        
        public const short Cdk = ((short)(2));
        
        public const short Cdl = ((short)(3));
    }
    
    public partial class Cdo {
        
        /// <summary>
        /// Not set by __init, so it stays null until __MOVE copies it.
        /// </summary>
        public char[] cdp;
        
        public Cdo(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            @arm(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            // Uses the parameterless string constructor, unlike the other records in this file,
            // which pass "".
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
            // Copies the array reference, so the copy and the source share one array and element
            // writes show in both.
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
        
        /// <summary>
        /// Not set by __init, so it stays null until __MOVE copies it.
        /// </summary>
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
            // The array reference is shared between copy and source, as in Cdo.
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
    
    public partial class Cdy {
        
        public short ceb;
        
        public bool cee;
        
        public short cef;
        
        public Cdy(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            @arm(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            // These two start as null on every reset. Code that reads them must allow for null.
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
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            Cdy @__source = ((Cdy)(obj));
            // Reference copy: the copy and the source refer to the same objects.
            this.cdz = @__source.cdz;
            this.cea = @__source.cea;
            this.ceb = @__source.ceb;
            this.cee = @__source.cee;
            this.cef = @__source.cef;
        }
        
        public virtual bool arm(bool bwz, bool baj, IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            this.__init(GlobalContext);
            bool arm = false;
            return arm;
        }
    }
    
    /// <summary>
    /// A single code, 0.
    /// </summary>
    public class Cec {
        
        public const short Ced = ((short)(0));
    }
    
    /// <summary>
    /// Holds two colour-like values taken from the global table, plus a nested list holder.
    /// </summary>
    public class Ceh {
        
        public long agp;
        
        public long qv;
        
        public bool cei;
        
        public Cek cej;
        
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
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            Ceh @__Result_ = new Ceh(GlobalContext);
            @__Result_.__MOVE(this, GlobalContext);
            return @__Result_;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            Ceh @__source = ((Ceh)(obj));
            this.agp = @__source.agp;
            this.qv = @__source.qv;
            this.cei = @__source.cei;
            this.cej = ((Cek)(@__source.cej.__getDeepCopy(GlobalContext)));
        }
        
        public virtual bool arm(bool bwz, bool baj, IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            this.__init(GlobalContext);
            bool arm = false;
            return arm;
        }
    }
    
    /// <summary>
    /// Holds an array of Cen records taken from the global table, plus a short value that starts at
    /// 0.
    /// </summary>
    public class Cek {
        
        public Cen[] cel;
        
        public short cem;
        
        public Cek(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            @arm(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            // Takes the array reference from the global table, so every freshly initialised
            // instance shares that one array. Writing an element changes it for all of them.
            this.cel = ((Cen[])(@__GlobalContext.Visuelembase.Constants2.NullObject));
            this.cem = ((short)(0));
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            Cek @__Result_ = new Cek(GlobalContext);
            @__Result_.__MOVE(this, GlobalContext);
            return @__Result_;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            Cek @__source = ((Cek)(obj));
            // Reference copy: a deep copy of Ceh still shares this array with the source.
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
    
    public partial class Cen : IGenericSetterProvider {
        
        public long ane;
        
        public bool ceo;
        
        public Cen(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            @arm(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            this.ane = @__GlobalContext.Visuelembase.Constants2.ColorArgbBlue;
            // The gradient flag defaults to true here, whereas Cji defaults its flag to false.
            this.ceo = true;
            this.cep = new Hm(GlobalContext);
            // The mask keeps only the low 32 bits. For example, a source value of -1 becomes
            // 4294967295.
            this.cep.bei = (@__GlobalContext.Visuelembase.Constants2.ColorArgbBlue & 4294967295L);
            this.cep.bej = (@__GlobalContext.Visuelembase.Constants2.ColorWhite & 4294967295L);
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            Cen @__Result_ = new Cen(GlobalContext);
            @__Result_.__MOVE(this, GlobalContext);
            return @__Result_;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            Cen @__source = ((Cen)(obj));
            this.ane = @__source.ane;
            this.ceo = @__source.ceo;
            this.cep = ((Hm)(@__source.cep.__getDeepCopy(GlobalContext)));
        }
        
        /// <summary>
        /// Keys match case-insensitively. Unknown keys are ignored with no error. Any exception,
        /// including from a null key or a value that cannot be converted, is caught and written to
        /// the console, and the target field keeps its old value.
        /// </summary>
        public void SetValueGeneric(string key, object value) {
            try {
                switch (key.ToLowerInvariant()) {
                    case "dwcolor":
                        // Convert.ToInt64 accepts strings and other numeric types. Text that is
                        // not a number throws FormatException and is caught below.
                        this.ane = Convert.ToInt64(value);
                        break;
                    case "m_busegradient":
                        // A direct cast, not a conversion. Only a boxed bool passes; the string
                        // "true" or the number 1 throws InvalidCastException.
                        this.ceo = ((bool)(value));
                        break;
                    case "m_gradientdata.m_color_1":
                        this.cep.bei = Convert.ToInt64(value);
                        break;
                    case "m_gradientdata.m_color_2":
                        this.cep.bej = Convert.ToInt64(value);
                        break;
                    case "m_gradientdata.m_iangle":
                        // The short fields throw OverflowException outside -32768 to 32767, so
                        // values such as 40000 are rejected and logged.
                        this.cep.ahw = Convert.ToInt16(value);
                        break;
                    case "m_gradientdata.m_pcenterx":
                        this.cep.bek = Convert.ToInt16(value);
                        break;
                    case "m_gradientdata.m_pcentery":
                        this.cep.bel = Convert.ToInt16(value);
                        break;
                    case "m_gradientdata.m_gradienttype":
                        this.cep.bem = Convert.ToInt16(value);
                        break;
                    case "m_gradientdata.m_iusetwocolors":
                        this.cep.ben = Convert.ToInt16(value);
                        break;
                    case "m_gradientdata.m_ibrightness":
                        this.cep.beo = Convert.ToInt16(value);
                        break;
                    case "m_gradientdata.m_color_bright":
                        this.cep.bep = Convert.ToInt64(value);
                        break;
                    default:
                        break;
                }
            } catch (System.Exception ex) {
                // Logging only. The caller is not told that the assignment failed.
                System.Console.WriteLine(("Invalid assignment: key = " 
                                + (key + (", value = " 
                                + value))));
                System.Console.WriteLine(ex.StackTrace);
            }
        }
        
        public virtual bool arm(bool bwz, bool baj, IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            this.__init(GlobalContext);
            bool arm = false;
            return arm;
        }
    }
    
    /// <summary>
    /// Only the constructor sets defaults here. __Init does nothing, so calling it does not reset
    /// values that have since changed.
    /// </summary>
    public class Ceq {
        
        public int cer;
        
        public int ces;
        
        public short cet;
        
        public short ceu;
        
        public short cev;
        
        public Ceq(IGlobalContext GlobalContext) {
            // The five defaults are plain constants that do not depend on the global context.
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
    
    public partial class Cji {
        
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
            this.cep = new Hm(GlobalContext);
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            Cji @__Result_ = new Cji(GlobalContext);
            @__Result_.__MOVE(this, GlobalContext);
            return @__Result_;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            Cji @__source = ((Cji)(obj));
            this.cjj = @__source.cjj;
            this.cjk = @__source.cjk;
            this.qv = @__source.qv;
            this.vi = @__source.vi;
            // The string is copied in place, so the target must already hold a string from __init.
            this.cdm.__MOVE(@__source.cdm);
            this.cjl = @__source.cjl;
            this.ceo = @__source.ceo;
            this.cep = ((Hm)(@__source.cep.__getDeepCopy(GlobalContext)));
        }
        
        public virtual bool arm(bool bwz, bool baj, IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            this.__init(GlobalContext);
            bool arm = false;
            return arm;
        }
    }
    
    public partial class Cjo {
        
        public short cjr;
        
        public short cjv;
        
        public short cjw;
        
        public short cjx;
        
        public long ane;
        
        public short cjk;
        
        public short vi;
        
        public short cka;
        
        public Cjo(IGlobalContext GlobalContext) {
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
            Cjo @__Result_ = new Cjo(GlobalContext);
            @__Result_.__MOVE(this, GlobalContext);
            return @__Result_;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            Cjo @__source = ((Cjo)(obj));
            this.cjp = @__source.cjp;
            this.cjq = @__source.cjq;
            this.cjr = @__source.cjr;
            this.cjv = @__source.cjv;
            this.cjw = @__source.cjw;
            this.cjx = @__source.cjx;
            this.ane = @__source.ane;
            this.cjk = @__source.cjk;
            this.vi = @__source.vi;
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
    
    /// <summary>
    /// Two codes, 0 and 1.
    /// </summary>
    public class Cjs {
        
        public const short Cjt = ((short)(0));
        
        public const short Cju = ((short)(1));
    }
    
    /// <summary>
    /// Codes 0 to 3. Cjz also appears in Ckh with the same value 3.
    /// </summary>
    public class Cjy {
        
        public const short gt = ((short)(0));
        
        public const short im = ((short)(1));
        
        public const short ip = ((short)(2));
        
        public const short Cjz = ((short)(3));
    }
    
    public partial class Ckc {
        
        public short cjr;
        
        public float ckf;
        
        public float ckg;
        
        public short cjx;
        
        public long ane;
        
        public short cjk;
        
        public short vi;
        
        public Fenvavel cdr;
        
        public Ckc(IGlobalContext GlobalContext) {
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
            Ckc @__source = ((Ckc)(obj));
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
            bool arm = false;
            return arm;
        }
    }
    
    /// <summary>
    /// Codes 0 to 3. Their names overlap with, but differ from, those in Cjy.
    /// </summary>
    public class Ckh {
        
        public const short gt = ((short)(0));
        
        public const short hr = ((short)(1));
        
        public const short ht = ((short)(2));
        
        public const short Cjz = ((short)(3));
    }
}
