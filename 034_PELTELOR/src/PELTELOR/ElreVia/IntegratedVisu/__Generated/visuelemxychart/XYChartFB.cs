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
    
    public class Xbs : IXYChartVisuStructCurve
    {
    	public System.Int32 wvk;
    	public System.Boolean xbt;
    	public String xbu;
    	public String xbv;
    	public Int16 xbw;
    	public System.Int32 wxu;
    	public Int16 Pkd;
    	public Int16 pmz;
    	public Int16 vi;
    	public Int16 xcd;
    	public Int16 xch;
    	public System.Int32 xcj;
    	public System.Int32 xck;
    	public Int16 Pkt;
    	public System.Int32 xcm;
    	public Int16 xcn;
    	public Wyb xco;
    	public Int16 xcp;
    	public Int16 xcq;
    	public Int16 xcr;
    	public Int16 xcu;
    	public String xcx;
    	public System.Int32 xcy;
    	public System.Int32 xcz;
    	public System.Int32 xda;
    	public System.Single wys;
    	public System.Single wyt;
        /// <summary>
        /// Construction runs arm, which runs __init, so a new instance always starts from the
        /// defaults below. The cast throws InvalidCastException if the context is not a
        /// __GlobalContext.
        /// </summary>
        public Xbs(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            arm(false, false, GlobalContext);
        }
        /// <summary>
        /// wxu and xcm take their starting value from the global plot settings, and xcn does the
        /// same. The global context must therefore already hold Visufplot before any curve is
        /// built. Line width vi and filling type Pkt start at 1, and all other numbers start at 0.
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            wvk = 0;
            xbt = false;
            xbu = "";
            xbv = "";
            xbw = 0;
            wxu = __globalcontext.Visufplot.ahd.rbr;
            Pkd = 0;
            pmz = 0;
            vi = 1;
            xcd = 0;
            xch = 0;
            xcj = 0;
            xck = 0;
            Pkt = 1;
            xcm = __globalcontext.Visufplot.ahd.rbr;
            xcn = __globalcontext.Visufplot.ahd.rcq;
            // Each curve gets its own gradient object, so changing one curve's gradient does not
            // change another.
            xco = new Wyb(GlobalContext);
            xcp = 0;
            xcq = 0;
            xcr = 0;
            xcu = 0;
            xcx = "";
            xcy = 0;
            xcz = 0;
            xda = 0;
            wys = 0.0f;
            wyt = 0.0f;
        }
        /// <summary>
        /// The constructor first runs __init (and a new gradient), and __MOVE then overwrites every
        /// field. The result shares no mutable part with the source.
        /// </summary>
        public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            Xbs __result = new Xbs(GlobalContext);
            __result.__MOVE(this, GlobalContext);
            return __result;
        }
        /// <summary>
        /// Numbers are copied by value. Strings are shared, which is harmless because C# strings
        /// are immutable. The gradient xco is deep-copied so the two curves stay independent. The
        /// cast throws if obj is not an Xbs.
        /// </summary>
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            Xbs copyVar = (Xbs) obj;
            wvk = copyVar.wvk;
            xbt = copyVar.xbt;
            xbu = copyVar.xbu;
            xbv = copyVar.xbv;
            xbw = copyVar.xbw;
            wxu = copyVar.wxu;
            Pkd = copyVar.Pkd;
            pmz = copyVar.pmz;
            vi = copyVar.vi;
            xcd = copyVar.xcd;
            xch = copyVar.xch;
            xcj = copyVar.xcj;
            xck = copyVar.xck;
            Pkt = copyVar.Pkt;
            xcm = copyVar.xcm;
            xcn = copyVar.xcn;
            xco = (Wyb) copyVar.xco.__getDeepCopy(GlobalContext);
            xcp = copyVar.xcp;
            xcq = copyVar.xcq;
            xcr = copyVar.xcr;
            xcu = copyVar.xcu;
            xcx = copyVar.xcx;
            xcy = copyVar.xcy;
            xcz = copyVar.xcz;
            xda = copyVar.xda;
            wys = (float) copyVar.wys;
            wyt = (float) copyVar.wyt;
        }
        /// <summary>
        /// Re-initialises every field. Both flags are ignored, and the result is always false.
        /// </summary>
        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool __functionresult = false;
            return __functionresult;
        }                    
        
        public void Set_wscvname(String wscvname)
        {
            xbu = wscvname;
        }
        public void Set_wsaxattach(String wsaxattach)
        {
            xbv = wsaxattach;
        }
        public void Set_echartype(Int16 echartype)
        {
            xbw = echartype;
        }
        public void Set_dicolor(System.Int32 dicolor)
        {
            wxu = dicolor;
        }
        public void Set_elinetype(Int16 elinetype)
        {
            Pkd = elinetype;
        }
        public void Set_elinestyle(Int16 elinestyle)
        {
            pmz = elinestyle;
        }
        public void Set_ilinewidth(Int16 ilinewidth)
        {
            vi = ilinewidth;
        }
        public void Set_epointstyle(Int16 epointstyle)
        {
            xcd = epointstyle;
        }
        public void Set_ebartype(Int16 ebartype)
        {
            xch = ebartype;
        }
        public void Set_dicoloralt(System.Int32 dicoloralt)
        {
            xcj = dicoloralt;
        }
        public void Set_dicolorborder(System.Int32 dicolorborder)
        {
            xck = dicolorborder;
        }
        public void Set_efillingtype(Int16 efillingtype)
        {
            Pkt = efillingtype;
        }
        public void Set_dicolorfill(System.Int32 dicolorfill)
        {
            xcm = dicolorfill;
        }
        public void Set_btranspfill(Int16 btranspfill)
        {
            xcn = btranspfill;
        }
        /// <summary>
        /// The cast throws InvalidCastException for any gradient type other than Wyb. The object is
        /// stored by reference, not copied, so later changes by the caller show through.
        /// </summary>
        public void Set_fillgradient(IXYChartVisuStructGradient fillgradient)
        {
        	xco = (Wyb)fillgradient;
        }
        public void Set_ipriority(Int16 ipriority)
        {
            xcp = ipriority;
        }
        public void Set_wsrefcurve(String wsrefcurve)
        {
            xcx = wsrefcurve;
        }
        public void Set_dicolorref(System.Int32 dicolorref)
        {
            xcy = dicolorref;
        }
        public void Set_diindexmin(System.Int32 diindexmin)
        {
            xcz = diindexmin;
        }
        public void Set_diindexmax(System.Int32 diindexmax)
        {
            xda = diindexmax;
        }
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
    
    public class Xde
    {
        public Xdg[] xdf;
        public Xde(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            arm(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            xdf = ((Xdg[])__ArrayCopy.__CREATE_58(new int[] {26}, GlobalContext));
            System.Int32 j = 0;
            // Every slot is filled before any text is moved in, because the steps below call
            // __MOVE on each entry's Sql and would fail on an empty slot.
            for (; j < (26); j++)
            {
                xdf[(System.Int32) j] = new Xdg(GlobalContext);
            }
            // Entry 0 pairs with code xdi, which xfk answers with an empty string before it
            // searches, so this text is never returned by xfk.
            xdf[(System.Int32) 0].Sql.__MOVE(__GlobalContext.__lit0);
            xdf[(System.Int32) 0].bid = __globalcontext.Visuelemxychart.Xdh.xdi;
            xdf[(System.Int32) 1].Sql.__MOVE(__GlobalContext.__lit101);
            // Entry 1 is also the fallback that xfk returns for any code not in the table.
            xdf[(System.Int32) 1].bid = __globalcontext.Visuelemxychart.Xdh.xdj;
            xdf[(System.Int32) 2].Sql.__MOVE(__GlobalContext.__lit102);
            xdf[(System.Int32) 2].bid = __globalcontext.Visuelemxychart.Xdh.xdk;
            xdf[(System.Int32) 3].Sql.__MOVE(__GlobalContext.__lit103);
            xdf[(System.Int32) 3].bid = __globalcontext.Visuelemxychart.Xdh.xdl;
            xdf[(System.Int32) 4].Sql.__MOVE(__GlobalContext.__lit104);
            xdf[(System.Int32) 4].bid = __globalcontext.Visuelemxychart.Xdh.xdm;
            xdf[(System.Int32) 5].Sql.__MOVE(__GlobalContext.__lit105);
            xdf[(System.Int32) 5].bid = __globalcontext.Visuelemxychart.Xdh.xdn;
            xdf[(System.Int32) 6].Sql.__MOVE(__GlobalContext.__lit106);
            xdf[(System.Int32) 6].bid = __globalcontext.Visuelemxychart.Xdh.xdo;
            xdf[(System.Int32) 7].Sql.__MOVE(__GlobalContext.__lit107);
            xdf[(System.Int32) 7].bid = __globalcontext.Visuelemxychart.Xdh.xdp;
            xdf[(System.Int32) 8].Sql.__MOVE(__GlobalContext.__lit108);
            xdf[(System.Int32) 8].bid = __globalcontext.Visuelemxychart.Xdh.xdq;
            xdf[(System.Int32) 9].Sql.__MOVE(__GlobalContext.__lit109);
            xdf[(System.Int32) 9].bid = __globalcontext.Visuelemxychart.Xdh.xdr;
            xdf[(System.Int32) 10].Sql.__MOVE(__GlobalContext.__lit110);
            xdf[(System.Int32) 10].bid = __globalcontext.Visuelemxychart.Xdh.xds;
            xdf[(System.Int32) 11].Sql.__MOVE(__GlobalContext.__lit111);
            xdf[(System.Int32) 11].bid = __globalcontext.Visuelemxychart.Xdh.xdt;
            xdf[(System.Int32) 12].Sql.__MOVE(__GlobalContext.__lit112);
            xdf[(System.Int32) 12].bid = __globalcontext.Visuelemxychart.Xdh.xdu;
            xdf[(System.Int32) 13].Sql.__MOVE(__GlobalContext.__lit113);
            xdf[(System.Int32) 13].bid = __globalcontext.Visuelemxychart.Xdh.xdv;
            xdf[(System.Int32) 14].Sql.__MOVE(__GlobalContext.__lit114);
            xdf[(System.Int32) 14].bid = __globalcontext.Visuelemxychart.Xdh.xdw;
            xdf[(System.Int32) 15].Sql.__MOVE(__GlobalContext.__lit115);
            xdf[(System.Int32) 15].bid = __globalcontext.Visuelemxychart.Xdh.xdx;
            xdf[(System.Int32) 16].Sql.__MOVE(__GlobalContext.__lit116);
            xdf[(System.Int32) 16].bid = __globalcontext.Visuelemxychart.Xdh.xdy;
            xdf[(System.Int32) 17].Sql.__MOVE(__GlobalContext.__lit117);
            xdf[(System.Int32) 17].bid = __globalcontext.Visuelemxychart.Xdh.xdz;
            xdf[(System.Int32) 18].Sql.__MOVE(__GlobalContext.__lit118);
            xdf[(System.Int32) 18].bid = __globalcontext.Visuelemxychart.Xdh.xea;
            xdf[(System.Int32) 19].Sql.__MOVE(__GlobalContext.__lit119);
            xdf[(System.Int32) 19].bid = __globalcontext.Visuelemxychart.Xdh.xeb;
            xdf[(System.Int32) 20].Sql.__MOVE(__GlobalContext.__lit120);
            xdf[(System.Int32) 20].bid = __globalcontext.Visuelemxychart.Xdh.xec;
            xdf[(System.Int32) 21].Sql.__MOVE(__GlobalContext.__lit121);
            xdf[(System.Int32) 21].bid = __globalcontext.Visuelemxychart.Xdh.xed;
            xdf[(System.Int32) 22].Sql.__MOVE(__GlobalContext.__lit122);
            xdf[(System.Int32) 22].bid = __globalcontext.Visuelemxychart.Xdh.xee;
            xdf[(System.Int32) 23].Sql.__MOVE(__GlobalContext.__lit123);
            xdf[(System.Int32) 23].bid = __globalcontext.Visuelemxychart.Xdh.xef;
            xdf[(System.Int32) 24].Sql.__MOVE(__GlobalContext.__lit124);
            xdf[(System.Int32) 24].bid = __globalcontext.Visuelemxychart.Xdh.xeg;
            xdf[(System.Int32) 25].Sql.__MOVE(__GlobalContext.__lit125);
            xdf[(System.Int32) 25].bid = __globalcontext.Visuelemxychart.Xdh.xeh;
        }
        public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            Xde __result = new Xde(GlobalContext);
            __result.__MOVE(this, GlobalContext);
            return __result;
        }
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            Xde copyVar = (Xde) obj;
            __ArrayCopy.__MOVE(copyVar.xdf, xdf, GlobalContext);
        }
        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool __functionresult = false;
            return __functionresult;
        }                    
        
        public virtual __IecString xfk(System.Int16 xfl, System.Boolean xfm, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            __IecString message = new __IecString();
            Int16 j = ((Int16)0);
            Int16 k = 0;
            __IecString suffix = new __IecString();
            if (xfl == __globalcontext.Visuelemxychart.Xdh.xdi)
            {
                return message;
            }
            // The fallback index for codes that are not found; it stays in effect only if the loop
            // below finds no match.
            k = __globalcontext.Visuelemxychart.Xdh.xdj;
            j = ((Int16)0);
            // Scans indices 0 to xei - 1 (0..25 with xei = 26). This bound must not exceed the 26
            // entries that __init creates, or the lookup reads past the array.
            for (; !(j > (__globalcontext.Visuelemxychart.Xdh.xei - 1)); j++)
            {
                // The first entry whose bid matches wins. Duplicate codes in the table would hide
                // every later entry that has the same code.
                if (((bool)(xdf[(System.Int32) ((int) j)].bid == xfl)))
                {
                    k = j;
                    break;
                }
            }
            if (((bool)(xfm)))
            {
                // The code is formatted as a decimal integer with INT_TO_STRING; the closing
                // bracket is added in a second step.
                suffix.__MOVE(__IecString.__CONCAT(" (msgId: ", __ConversionFunctions.INT_TO_STRING(xfl)));
                suffix.__MOVE(__IecString.__CONCAT(suffix, ")"));
                message.__MOVE(__IecString.__CONCAT(xdf[(System.Int32) ((int) k)].Sql, suffix));
            }
            else
            {
                message.__MOVE(xdf[(System.Int32) ((int) k)].Sql);
            }
            return message;
        }
        public virtual void alb(IGlobalContext GlobalContext)
        {
        }
    }
    
    public class Xdg
    {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Sql;
        public System.Int16 bid;
        public Xdg(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            arm(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            Sql = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            bid = 0;
        }
        public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            Xdg __result = new Xdg(GlobalContext);
            __result.__MOVE(this, GlobalContext);
            return __result;
        }
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            Xdg copyVar = (Xdg) obj;
            Sql.__MOVE(copyVar.Sql);
            bid = copyVar.bid;
        }
        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool __functionresult = false;
            return __functionresult;
        }                    
        
    }
    
    public class Xdh
    {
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
        
        public void __Init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
        }
    }
    
    public class Xgt
    {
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
            qv = 4278190080L;
        }
        public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            Xhc __result = new Xhc(GlobalContext);
            __result.__MOVE(this, GlobalContext);
            return __result;
        }
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            Xhc copyVar = (Xhc) obj;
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
    
    public class Xjh
    {
        public System.Int16 xbk;
        public ClientData2 abs;
        public Xjh(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            arm(false, false, GlobalContext);
        }
        /// <summary>
        /// abs starts as null; callers must set it before using it.
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            xbk = 0;
            abs = null;
        }
        public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            Xjh __result = new Xjh(GlobalContext);
            __result.__MOVE(this, GlobalContext);
            return __result;
        }
        /// <summary>
        /// abs is copied by reference, so the copy and the source share the same ClientData2 object.
        /// </summary>
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            Xjh copyVar = (Xjh) obj;
            xbk = copyVar.xbk;
            abs = copyVar.abs;
        }
        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool __functionresult = false;
            return __functionresult;
        }                    
        
    }
    
    public class Xji
    {
        public const short gt = 0;
        public const short flk = 1;
        public const short fll = 2;
        public Xji() {}
    }
    
    public class Xne : IXYChartFont
    {
    	public String aha;
    	public Int16 ahb;
    	public System.Int64 agl;
    	public System.Int64 ahd;
        public Xne(IGlobalContext GlobalContext)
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
            Xne __result = new Xne(GlobalContext);
            __result.__MOVE(this, GlobalContext);
            return __result;
        }
        /// <summary>
        /// Every field is copied by value; the name string is shared, which is harmless because
        /// strings are immutable.
        /// </summary>
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            Xne copyVar = (Xne) obj;
            aha = copyVar.aha;
            ahb = copyVar.ahb;
            agl = copyVar.agl;
            ahd = copyVar.ahd;
        }
        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool __functionresult = false;
            return __functionresult;
        }                    
        
        public void Set_name(String name)
        {
            aha = name;
        }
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
            rg = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings) copyVar.rg.__getDeepCopy(GlobalContext);
        }
        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool __functionresult = false;
            return __functionresult;
        }                    
        
    }
    
    public class Xnv
    {
        public Xnx xnw;
        public Xod xoc;
        public Xnv(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            arm(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            xnw = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Xnx(GlobalContext);
            xoc = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Xod(GlobalContext);
        }
        public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            Xnv __result = new Xnv(GlobalContext);
            __result.__MOVE(this, GlobalContext);
            return __result;
        }
        /// <summary>
        /// Both parts are deep-copied, although the Fj references inside them are still shared, as
        /// Xnx and Xod copy them by reference.
        /// </summary>
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            Xnv copyVar = (Xnv) obj;
            xnw = (Xnx) copyVar.xnw.__getDeepCopy(GlobalContext);
            xoc = (Xod) copyVar.xoc.__getDeepCopy(GlobalContext);
        }
        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool __functionresult = false;
            return __functionresult;
        }                    
        
        public virtual void alb(IGlobalContext GlobalContext)
        {
        }
    }
    
    public class Xnx
    {
        public BoolVariable xny;
        public BoolVariable xnz;
        public BoolVariable xoa;
        public BoolVariable xob;
        public Xnx(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            arm(false, false, GlobalContext);
        }
        /// <summary>
        /// All four references start as null and must be assigned before use.
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            xny = null;
            xnz = null;
            xoa = null;
            xob = null;
        }
        public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            Xnx __result = new Xnx(GlobalContext);
            __result.__MOVE(this, GlobalContext);
            return __result;
        }
        /// <summary>
        /// Shares the Fj objects with the source instead of copying them.
        /// </summary>
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            Xnx copyVar = (Xnx) obj;
            xny = copyVar.xny;
            xnz = copyVar.xnz;
            xoa = copyVar.xoa;
            xob = copyVar.xob;
        }
        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool __functionresult = false;
            return __functionresult;
        }                    
        
        public virtual void alb(IGlobalContext GlobalContext)
        {
        }
    }
    
    public class Xod
    {
        public BoolVariable xoe;
        public BoolVariable xof;
        public BoolVariable xog;
        public Xod(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            arm(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            xoe = null;
            xof = null;
            xog = null;
        }
        public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            Xod __result = new Xod(GlobalContext);
            __result.__MOVE(this, GlobalContext);
            return __result;
        }
        /// <summary>
        /// Shares the Fj objects with the source instead of copying them.
        /// </summary>
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            Xod copyVar = (Xod) obj;
            xoe = copyVar.xoe;
            xof = copyVar.xof;
            xog = copyVar.xog;
        }
        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool __functionresult = false;
            return __functionresult;
        }                    
        
        public virtual void alb(IGlobalContext GlobalContext)
        {
        }
    }
}
