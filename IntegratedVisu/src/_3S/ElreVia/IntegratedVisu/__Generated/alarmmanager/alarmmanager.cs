/*
 * Holds alarm-manager data: three classes of Int16 constants, one class of fixed settings and two
 * records that can be deep-copied. Aed fills its fields directly in its constructor. Aem and Aen
 * share one lifecycle: the constructor calls arm, arm calls __init to set defaults, __getDeepCopy
 * builds a fresh instance, and __MOVE then overwrites that instance field by field. Aem embeds an
 * Aen in rg, so copying an Aem also deep-copies its Aen.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.alarmmanager
{
    using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
    
    /// <summary>
    /// Values run 0 to 4, but Aec is declared last and takes 1. Aeg also has an Aec, with the value
    /// -1, so name it through its class.
    /// </summary>
    public class Adx
    {
        public const System.Int16 Ady = (short)0;
        public const System.Int16 Adz = (short)2;
        public const System.Int16 Aea = (short)3;
        public const System.Int16 Aeb = (short)4;
        public const System.Int16 Aec = (short)1;
    }
    
    /// <summary>
    /// All values are set in the constructor, and __Init is empty. yd is never assigned here, so it
    /// stays null after construction.
    /// </summary>
    public class Aed
    {
        public object yd;
        public System.Int16 gno;
        public System.Int32 gnp;
        public __IecString gnq;
        public __IecString gnr;
        public System.Int64 gns;
        public System.Int64 gnt;
        public System.Int32 gnu;
        public System.Int32 gnv;
        public __IecString gnw;
        public __IecString gnx;
        public System.Int64 gny;
        public System.Int16 gnz;
        
        public Aed(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.gno = ((short)(25));
            this.gnp = ((int)(255));
            this.gnq = new __IecString("dd.MM.yyyy");
            this.gnr = new __IecString("HH:mm:ss");
            this.gns = ((long)(0));
            this.gnt = ((long)(1));
            this.gnu = ((int)(2500));
            this.gnv = ((int)(256));
            this.gnw = new __IecString(1, "\t");
            this.gnx = new __IecString(1, "|");
            this.gny = ((long)(5));
            this.gnz = ((short)(10));
        }
        
        public void __Init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
    }
    
    /// <summary>
    /// Aec is the only negative value here; the other constants run from 0 to 4.
    /// </summary>
    public class Aeg
    {
        public const System.Int16 Aeh = (short)0;
        public const System.Int16 Aec = (short)-1;
        public const System.Int16 Aei = (short)1;
        public const System.Int16 Aej = (short)2;
        public const System.Int16 Aek = (short)3;
        public const System.Int16 Ael = (short)4;
    }
    
    /// <summary>
    /// Every constructor path ends in __init, so rg and got are never null on a new instance.
    /// __MOVE relies on this when it calls got.__MOVE.
    /// </summary>
    public class Aem
    {
        public Aen rg;
        public System.Int64 fxv;
        public __IecString got;
        public System.Boolean gou;
        public System.Int64 fxy;
        
        public Aem(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.arm(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Each call replaces rg with a new Aen. fxv starts at 16777215 and got starts as an empty
        /// __IecString.
        /// </summary>
        public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.rg = new Aen(GlobalContext);
            this.fxv = ((long)(16777215));
            this.got = new __IecString();
            this.gou = ((bool)(false));
            this.fxy = ((long)(0));
        }
        
        /// <summary>
        /// The new instance is fully initialised by its own constructor first, and then __MOVE
        /// overwrites every field from this one.
        /// </summary>
        public virtual System.Object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            _3S.ElreVia.IntegratedVisu.__Generated.alarmmanager.Aem g = new _3S.ElreVia.IntegratedVisu.__Generated.alarmmanager.Aem(GlobalContext);
            g.__MOVE(this, GlobalContext);
            return g;
        }
        
        public virtual void __MOVE(System.Object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // A source object that is not an Aem throws InvalidCastException at this cast.
            var f = ((Aem)(obj));
            // rg gets its own deep copy. got keeps its existing instance and takes the source's
            // content through __IecString.__MOVE.
            this.rg = ((Aen)(f.rg.__getDeepCopy(GlobalContext)));
            this.fxv = f.fxv;
            this.got.__MOVE(f.got);
            this.gou = f.gou;
            this.fxy = f.fxy;
        }
        
        /// <summary>
        /// aum and aun are ignored, and the result is always false. Calling arm again resets every
        /// field to its default.
        /// </summary>
        public virtual System.Boolean arm(System.Boolean aum, System.Boolean aun, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            System.Boolean f = ((bool)(false));
            return f;
        }
    }
    
    /// <summary>
    /// Follows the same lifecycle as Aem. aha starts as "Arial", ahb starts at 12 and the three
    /// Int64 fields start at 0.
    /// </summary>
    public class Aen
    {
        public __IecString aha;
        public System.Int16 ahb;
        public System.Int64 agl;
        public System.Int64 ahc;
        public System.Int64 ahd;
        
        public Aen(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.arm(false, false, GlobalContext);
        }
        
        public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.aha = new __IecString("Arial");
            this.ahb = ((short)(12));
            this.agl = ((long)(0));
            this.ahc = ((long)(0));
            this.ahd = ((long)(0));
        }
        
        public virtual System.Object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            _3S.ElreVia.IntegratedVisu.__Generated.alarmmanager.Aen g = new _3S.ElreVia.IntegratedVisu.__Generated.alarmmanager.Aen(GlobalContext);
            g.__MOVE(this, GlobalContext);
            return g;
        }
        
        public virtual void __MOVE(System.Object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            var f = ((Aen)(obj));
            // aha keeps its own instance and takes the content from the source; the numeric fields
            // copy by value.
            this.aha.__MOVE(f.aha);
            this.ahb = f.ahb;
            this.agl = f.agl;
            this.ahc = f.ahc;
            this.ahd = f.ahd;
        }
        
        public virtual System.Boolean arm(System.Boolean aum, System.Boolean aun, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            System.Boolean f = ((bool)(false));
            return f;
        }
    }
    
    /// <summary>
    /// The values 1, 2, 3, 6 and 7 are defined; 4 and 5 are skipped.
    /// </summary>
    public class Aeo
    {
        public const System.Int16 Aep = (short)1;
        public const System.Int16 Aeq = (short)2;
        public const System.Int16 Aer = (short)3;
        public const System.Int16 Aes = (short)6;
        public const System.Int16 Aet = (short)7;
    }
}
