/*
 * Defines the option codes and small data records of an XY chart element. Sets of short constants
 * give the option codes, and Xdh holds 27 numbered short fields set to 0 through 26. The record
 * classes Xdg, Xhc, Xhe, XYChartFont and Xnu share one life cycle: the constructor calls arm, arm
 * calls the virtual __init to set defaults, and __getDeepCopy builds a fresh instance and then
 * overwrites it through __MOVE. Their constructors, __init and __getDeepCopy cast the context to
 * __GlobalContext, so a context of another type makes them throw; the Xdh constructor does no
 * cast.
 */
using System;

using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;


namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
    /// <summary>
    /// Option codes are plain short constants, not an enum, so any short value can be stored in the
    /// matching field; range checks are up to the reader. Each class's values run from 0 with no
    /// gaps.
    /// </summary>
    public class Wzx
    {
        public const short Wxq = 0;
        public const short Wzy = 1;
        public const short Wzz = 2;
        /// <summary>
        /// The class has no instance fields, so an instance carries nothing; the codes are read
        /// through the class name.
        /// </summary>
        public Wzx() {}
    }
    
    public class Xab
    {
        public const short axa = 0;
        public const short Xac = 1;
        public const short Xad = 2;
        public const short Xae = 3;
        public Xab() {}
    }
    
    public class Xag
    {
        public const short Xah = 0;
        /// <summary>
        /// Xag has only two codes, so any short other than 0 or 1 stored in a matching field lies
        /// outside this set.
        /// </summary>
        public const short Second = 1;
        public Xag() {}
    }
    
    public class Xao
    {
        public const short Xap = 0;
        public const short Xaq = 1;
        public const short Xar = 2;
        public const short Xas = 3;
        public Xao() {}
    }
    
    public class Xau
    {
        public const short ha = 0;
        public const short Xav = 1;
        public const short Xaw = 2;
        public const short Xax = 3;
        /// <summary>
        /// Xau is the largest set shown, with seven codes from 0 to 6.
        /// </summary>
        public const short Xay = 4;
        public const short Xaz = 5;
        public const short Xba = 6;
        public Xau() {}
    }
    
    public class Xbc
    {
        public const short ha = 0;
        public const short Xbd = 1;
        public const short Xbe = 2;
        public Xbc() {}
    }
    
    public class Xbl
    {
        public const short ha = 0;
        public const short uvw = 1;
        public const short ehn = 2;
        public Xbl() {}
    }
    
    public class Xbx
    {
        public const short jrr = 0;
        public const short Xby = 1;
        public const short Pkr = 2;
        public Xbx() {}
    }
    
    public class Xbz
    {
        public const short jrr = 0;
        public const short Xca = 1;
        public const short Xcb = 2;
        public const short Xcc = 3;
        public Xbz() {}
    }
    
    public class Xce
    {
        /// <summary>
        /// gt is 0 here as in Xhg and Xji, and jrr is 0 in both Xbx and Xbz; each is a separate
        /// constant, so the class name must be given to pick one.
        /// </summary>
        public const short gt = 0;
        public const short esy = 1;
        public const short Pki = 2;
        public const short Xcf = 3;
        public const short Xcg = 4;
        public Xce() {}
    }
    
    public class Xci
    {
        public const short hw = 0;
        public const short nmf = 1;
        public Xci() {}
    }
    
    public class Xcl
    {
        public const short ha = 0;
        public const short Ppi = 1;
        public const short ica = 2;
        public Xcl() {}
    }
    
    public class Xcs
    {
        /// <summary>
        /// ha is 0 here as in Xau, Xbc, Xbl, Xcl and Xcv; these are distinct members that happen to
        /// share a name and value.
        /// </summary>
        public const short ha = 0;
        public const short Update = 1;
        public const short Xct = 2;
        public Xcs() {}
    }
    
    public class Xcv
    {
        public const short ha = 0;
        public const short Xcw = 1;
        public Xcv() {}
    }
    
    public class Xdg
    {
        /// <summary>
        /// Sql stays null until __init runs; the constructor calls arm, so it is set before the new
        /// object is handed back.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Sql;
        public System.Int16 bid;
        public Xdg(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            // Because __init is virtual, a subclass override would run here, before that
            // subclass's own constructor body.
            arm(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            // Each call creates a new __IecString, so calling arm again swaps the object and code
            // holding the old reference keeps the old one.
            Sql = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            bid = 0;
        }
        public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            // The new instance already holds defaults from its constructor; __MOVE then overwrites
            // both fields from this one.
            Xdg __result = new Xdg(GlobalContext);
            __result.__MOVE(this, GlobalContext);
            return __result;
        }
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            // A null obj fails at the first field read and an obj of another type fails at this
            // cast.
            Xdg copyVar = (Xdg) obj;
            // Sql is filled through its own __MOVE into the object this instance already owns
            // instead of taking the source's reference; this needs Sql to be non-null, which
            // construction ensures.
            Sql.__MOVE(copyVar.Sql);
            bid = copyVar.bid;
        }
        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext)
        {
            // arm resets every field through __init and then reports false.
            __init(GlobalContext);
            bool __functionresult = false;
            return __functionresult;
        }                    
        
    }
    
    public class Xdh
    {
        /// <summary>
        /// These are instance fields, not constants, so each Xdh can have its numbers changed on
        /// its own.
        /// </summary>
        public System.Int16 xdi;
        public System.Int16 xdj;
        public System.Int16 xdk;
        public System.Int16 xdl;
        public System.Int16 xdm;
        public System.Int16 xdn;
        public System.Int16 xdo;
        public System.Int16 xdp;
        public System.Int16 xdq;
        public System.Int16 xdr;
        public System.Int16 xds;
        public System.Int16 xdt;
        public System.Int16 xdu;
        public System.Int16 xdv;
        public System.Int16 xdw;
        public System.Int16 xdx;
        public System.Int16 xdy;
        public System.Int16 xdz;
        public System.Int16 xea;
        public System.Int16 xeb;
        public System.Int16 xec;
        public System.Int16 xed;
        public System.Int16 xee;
        public System.Int16 xef;
        public System.Int16 xeg;
        public System.Int16 xeh;
        public System.Int16 xei;
        public Xdh(IGlobalContext GlobalContext)
        {
            // Values follow declaration order from 0; for example xdq, the ninth field, gets 8 and
            // xei, the last, gets 26.
            xdi = 0;
            xdj = 1;
            xdk = 2;
            xdl = 3;
            xdm = 4;
            xdn = 5;
            xdo = 6;
            xdp = 7;
            xdq = 8;
            xdr = 9;
            xds = 10;
            xdt = 11;
            xdu = 12;
            xdv = 13;
            xdw = 14;
            xdx = 15;
            xdy = 16;
            xdz = 17;
            xea = 18;
            xeb = 19;
            xec = 20;
            xed = 21;
            xee = 22;
            xef = 23;
            xeg = 24;
            xeh = 25;
            xei = 26;
        }
        
        /// <summary>
        /// Apart from the cast, __Init does nothing; it does not restore fields to 0 through 26, so
        /// only a new Xdh brings them back.
        /// </summary>
        public void __Init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
        }
    }
    
    public class Xgt
    {
        /// <summary>
        /// Xgt has two codes, 0 and 1.
        /// </summary>
        public const short Xgu = 0;
        public const short Xgv = 1;
        public Xgt() {}
    }
    
    public class Xhc
    {
    	public System.Int16 vi;
    	public System.Int16 agx;
    	public System.Int64 qv;
        public Xhc(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            arm(false, false, GlobalContext);
        }
        /// <summary>
        /// Width starts at 1 and agx at 0.
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            vi = 1;
            agx = 0;
            // qv starts at the same value, 4278190080, that Xhe.li starts at.
            qv = 4278190080L;
        }
        public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            // Example: with a source holding vi 3, the new Xhc first gets vi 1 from __init, and
            // __MOVE then sets it to 3.
            Xhc __result = new Xhc(GlobalContext);
            __result.__MOVE(this, GlobalContext);
            return __result;
        }
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            Xhc copyVar = (Xhc) obj;
            // All three fields are value types, so the copy shares no state with the source.
            vi = copyVar.vi;
            agx = copyVar.agx;
            qv = copyVar.qv;
        }
        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool __functionresult = false;
            return __functionresult;
        }                    
        
    }
    
    public class Xhe
    {
    	public System.Int16 xhf;
    	public System.Int16 xhj;
    	public System.Int64 li;
        public Xhe(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            arm(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            xhf = 0;
            xhj = 1;
            // Besides xhf 0 and xhj 1, li starts at the value Xhc uses for qv.
            li = 4278190080L;
        }
        public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            Xhe __result = new Xhe(GlobalContext);
            __result.__MOVE(this, GlobalContext);
            return __result;
        }
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            Xhe copyVar = (Xhe) obj;
            xhf = copyVar.xhf;
            xhj = copyVar.xhj;
            li = copyVar.li;
        }
        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool __functionresult = false;
            return __functionresult;
        }                    
        
    }
    
    public class Xhg
    {
        public const short gt = 0;
        public const short Mzo = 1;
        public const short Mzp = 2;
        public const short Xhh = 3;
        public const short Xhi = 4;
        public Xhg() {}
    }
    
    public class Xji
    {
        public const short gt = 0;
        public const short flk = 1;
        public const short fll = 2;
        public Xji() {}
    }
    
    /// <summary>
    /// Fills the IXYChartFont setters by writing straight into four public fields that __init
    /// clears.
    /// </summary>
    public class XYChartFont : IXYChartFont
    {
    	public String aha;
    	public Int16 ahb;
    	public System.Int64 agl;
    	public System.Int64 ahd;
        public XYChartFont(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            arm(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            aha = "";
            ahb = 0;
            agl = 0L;
            ahd = 0L;
        }
        public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            XYChartFont __result = new XYChartFont(GlobalContext);
            __result.__MOVE(this, GlobalContext);
            return __result;
        }
        /// <summary>
        /// Every field is copied by value; the name string is shared, which is harmless because
        /// strings are immutable.
        /// </summary>
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            XYChartFont copyVar = (XYChartFont) obj;
            aha = copyVar.aha;
            ahb = copyVar.ahb;
            agl = copyVar.agl;
            ahd = copyVar.ahd;
        }
        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext)
        {
            // Calling arm on a font that was set up through the setters clears all four fields
            // again.
            __init(GlobalContext);
            bool __functionresult = false;
            return __functionresult;
        }                    
        
        /// <summary>
        /// Setters store values as given, with no checks; Set_name accepts null, which leaves aha
        /// null, unlike after __init.
        /// </summary>
        public void Set_name(String name)
        {
            aha = name;
        }
        /// <summary>
        /// Any Int16 is kept, including zero and negative heights.
        /// </summary>
        public void Set_height(Int16 height)
        {
            ahb = height;
        }
        public void Set_flags(System.Int64 flags)
        {
            agl = flags;
        }
        public void Set_color(System.Int64 color)
        {
            ahd = color;
        }
    }
    
    public class Xnu
    {
        public visuelembase.FontSettings rg;
        public Xnu(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            arm(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            // Each __init builds a new FontSettings, so a reset drops the old object rather than
            // clearing it.
            rg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
        }
        public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            Xnu __result = new Xnu(GlobalContext);
            __result.__MOVE(this, GlobalContext);
            return __result;
        }
        /// <summary>
        /// rg is deep-copied, so the copy has its own visuelembase.FontSettings object.
        /// </summary>
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            Xnu copyVar = (Xnu) obj;
            // The FontSettings made by __init while the copy was being built is replaced here; the
            // source's rg must be non-null or this call fails.
            rg = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings) copyVar.rg.__getDeepCopy(GlobalContext);
        }
        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext)
        {
            // As in the other records, arm only resets through __init and reports false.
            __init(GlobalContext);
            bool __functionresult = false;
            return __functionresult;
        }                    
        
    }
}
