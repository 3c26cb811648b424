/*
 * A curve settings record for an XY chart, exposed through IXYChartVisuStructCurve. The
 * constructor calls arm, and arm calls __init, which gives every field its default value. Two of
 * the colour fields and xcn start from the global colour palette, and xco starts as a new Wyb.
 * __getDeepCopy builds a fresh instance and overwrites it through __MOVE. __MOVE copies scalars
 * and strings directly and deep-copies xco, so the copy and the source never share a gradient
 * object. Each Set_ method assigns one field, sometimes with a different name than its parameter,
 * and does no range or null check.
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
        /// The cast requires GlobalContext to be a __GlobalContext, or the constructor throws
        /// InvalidCastException. The object is fully defaulted through arm before the constructor
        /// returns.
        /// </summary>
        public Xbs(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            arm(false, false, GlobalContext);
        }
        /// <summary>
        /// Resets every field, not just the unset ones. wxu and xcm get palette entry rbr and xcn
        /// gets palette entry rcq, so they follow whatever palette the context holds at this
        /// moment. vi and Pkt start at 1 and the rest start at 0, false or the empty string. A new
        /// Wyb is created here so each instance owns its own gradient.
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            wvk = 0;
            xbt = false;
            xbu = "";
            xbv = "";
            xbw = 0;
            wxu = __globalcontext.Visufplot.ColorPalette.rbr;
            Pkd = 0;
            pmz = 0;
            vi = 1;
            xcd = 0;
            xch = 0;
            xcj = 0;
            xck = 0;
            Pkt = 1;
            xcm = __globalcontext.Visufplot.ColorPalette.rbr;
            xcn = __globalcontext.Visufplot.ColorPalette.rcq;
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
        /// The constructor has already applied the defaults, so __MOVE only overwrites them. The
        /// result is an independent copy, including a separate Wyb.
        /// </summary>
        public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            Xbs __result = new Xbs(GlobalContext);
            __result.__MOVE(this, GlobalContext);
            return __result;
        }
        /// <summary>
        /// obj must be an Xbs, or the cast throws. copyVar.xco must be non-null because it is
        /// deep-copied instead of assigned. Strings are assigned by reference, which is harmless
        /// because .NET strings are immutable.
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
            // Deep-copying here keeps later changes to one instance's gradient from showing up in
            // the other.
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
        /// Both flags are ignored. Every call re-runs __init, so all fields, including xco, are
        /// replaced, and the result is always false.
        /// </summary>
        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool __functionresult = false;
            return __functionresult;
        }                    
        
        /// <summary>
        /// Each setter stores its argument into one field as given. For example, Set_wscvname
        /// writes xbu, not a field of the same name.
        /// </summary>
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
        /// The cast means any IXYChartVisuStructGradient that is not a Wyb throws
        /// InvalidCastException. The reference itself is stored, so later changes the caller makes
        /// to that object are visible through xco.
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
}
