/*
 * Stores chart style settings as flat fields behind IXYChartVisuStruct, with a nested Tut for the
 * background gradient. The constructor calls arm, which runs __init to reset every field and reads
 * several colours from Visufplot.ColorPalette in the global context. __getDeepCopy builds a fresh
 * Tuk and then pulls values into it through __MOVE. Each Set_ method writes one field as given,
 * with no range check, and only the gradient has a getter.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{

    /// <summary>
    /// Visual style settings for the chart: background, image, zero line, grid, cursor and focus.
    /// tus is the only nested object, and it is deep-copied on __MOVE.
    /// </summary>
    public class Tuk : PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartVisuStruct
    {
        /// <summary>
        /// __init overwrites these initializers, and the constructor always runs __init. Where the
        /// two differ, as for tup, tur, twh, twx, txm and txo, a new object holds the palette
        /// values from __init.
        /// </summary>
        public System.Int16 tul = 1;
        public System.Int32 tup = 0;
        public System.Int16 tuq = 0;
        public System.Int32 tur = 0;
        /// <summary>
        /// default(Tut) is null until __init assigns a new Tut. If a null was stored through
        /// Set_bggradient, a later __MOVE from this object throws NullReferenceException when it
        /// calls __getDeepCopy on tus.
        /// </summary>
        public Tut tus = default(Tut);
        public System.String twf = "";
        public System.Int16 twg = 1;
        public System.Int32 twh = 0;
        public System.Int16 twi = 0;
        public System.Int16 twn = 0;
        public System.Int16 two = 1;
        public System.Int32 twp = 0;
        public System.Int16 twq = 0;
        public System.Int16 tww = 0;
        public System.Int32 twx = 0;
        public System.Int16 twy = 0;
        public System.Int16 txd = 0;
        /// <summary>
        /// txi has no Set_ method in this class, and neither do txq, txw or tya through tyl, so
        /// inside this class they are written only by __init and __MOVE.
        /// </summary>
        public System.Int16 txi = 0;
        public System.Int16 txl = 0;
        public System.Int32 txm = 0;
        public System.Int16 txn = 0;
        public System.Int32 txo = 0;
        public System.String txp = "";
        public System.Int16 txq = 0;
        public System.Int16 txw = 0;
        public System.Int16 tya = 0;
        public System.Int16 tyf = 0;
        public System.Boolean tyg = false;
        public System.Int16 tyh = 0;
        public System.Boolean tyi = false;
        public System.Int64 tyj = 0;
        public System.Int16 tyk = 0;
        public System.Int16 tyl = 0;

        public Tuk(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            // arm is virtual and is called from the constructor, so an override in a subclass runs
            // before that subclass's own constructor body.
            arm(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            tul = 1;
            // The colour defaults come from Visufplot.ColorPalette, so __init needs that context to be set
            // up before any Tuk is created.
            tup = _context.Visufplot.ColorPalette.tvx;
            tuq = _context.Visufplot.ColorPalette.OpaqueAlpha;
            tur = _context.Visufplot.ColorPalette.tvx;
            // __init creates a fresh Tut on every call, so resetting a Tuk also drops any gradient
            // object that was passed to Set_bggradient.
            tus = new Tut(GlobalContext);
            twf = "";
            twg = 1;
            // twh, twx, txm and txo start at the palette's NoColor, while twp starts at plain 0.
            twh = _context.Visufplot.ColorPalette.NoColor;
            twi = 0;
            twn = 0;
            two = 1;
            twp = 0;
            twq = 0;
            tww = 0;
            twx = _context.Visufplot.ColorPalette.NoColor;
            twy = 0;
            txd = 0;
            txi = 0;
            txl = 0;
            txm = _context.Visufplot.ColorPalette.NoColor;
            txn = 0;
            txo = _context.Visufplot.ColorPalette.NoColor;
            txp = "";
            txq = 0;
            txw = 0;
            tya = 0;
            tyf = 0;
            tyg = false;
            tyh = 0;
            tyi = false;
            tyj = 0;
            tyk = 0;
            tyl = 0;
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            // The constructor already runs __init, so the palette is read and a Tut is created
            // before __MOVE overwrites them.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tuk _res = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tuk(GlobalContext);
            _res.__MOVE(this, GlobalContext);
            return _res;
        }

        public virtual void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Throws InvalidCastException when obj is not a Tuk. A null obj passes the cast and
            // then throws at the first field read.
            Tuk _MOVE_S = (Tuk)(obj);
            tul = _MOVE_S.tul;
            tup = _MOVE_S.tup;
            tuq = _MOVE_S.tuq;
            tur = _MOVE_S.tur;
            // A deep copy keeps each Tuk's gradient independent. The plain fields and strings are
            // copied by value or reference.
            tus = (Tut)_MOVE_S.tus.__getDeepCopy(GlobalContext);
            twf = _MOVE_S.twf;
            twg = _MOVE_S.twg;
            twh = _MOVE_S.twh;
            twi = _MOVE_S.twi;
            twn = _MOVE_S.twn;
            two = _MOVE_S.two;
            twp = _MOVE_S.twp;
            twq = _MOVE_S.twq;
            tww = _MOVE_S.tww;
            twx = _MOVE_S.twx;
            twy = _MOVE_S.twy;
            txd = _MOVE_S.txd;
            txi = _MOVE_S.txi;
            txl = _MOVE_S.txl;
            txm = _MOVE_S.txm;
            txn = _MOVE_S.txn;
            txo = _MOVE_S.txo;
            txp = _MOVE_S.txp;
            txq = _MOVE_S.txq;
            txw = _MOVE_S.txw;
            tya = _MOVE_S.tya;
            tyf = _MOVE_S.tyf;
            tyg = _MOVE_S.tyg;
            tyh = _MOVE_S.tyh;
            tyi = _MOVE_S.tyi;
            tyj = _MOVE_S.tyj;
            tyk = _MOVE_S.tyk;
            tyl = _MOVE_S.tyl;
        }

        public virtual System.Boolean arm(System.Boolean crs, System.Boolean baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            // Always returns false, and crs and baj are not read.
            System.Boolean arm = false;
            return arm;
        }

        public void Set_ebackgroundtype(System.Int16 ebackgroundtype)
        {
            this.tul = ebackgroundtype;
        }

        public void Set_dicolorbg(System.Int32 dicolorbg)
        {
            this.tup = dicolorbg;
        }

        public void Set_btranspbg(System.Int16 btranspbg)
        {
            this.tuq = btranspbg;
        }

        public void Set_dicolorsecondbg(System.Int32 dicolorsecondbg)
        {
            this.tur = dicolorsecondbg;
        }

        /// <summary>
        /// The cast requires bggradient to be a Tut. Any other implementation of the gradient
        /// interface throws InvalidCastException. A null value is kept as null.
        /// </summary>
        public void Set_bggradient(PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartVisuStructGradient bggradient)
        {
            this.tus = (Tut)(bggradient);
        }

        public PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartVisuStructGradient Get_bggradient()
        {
            // Returns the stored object itself, so changes made through the returned interface
            // alter this Tuk's gradient.
            return this.tus;
        }

        public void Set_wsipimage(System.String wsipimage)
        {
            // The string is stored as given, including null, whereas __init and the initializer
            // use an empty string.
            this.twf = wsipimage;
        }

        public void Set_eimgstyle(System.Int16 eimgstyle)
        {
            this.twg = eimgstyle;
        }

        public void Set_diimgtranspcolor(System.Int32 diimgtranspcolor)
        {
            this.twh = diimgtranspcolor;
        }

        public void Set_ezline(System.Int16 ezline)
        {
            this.twi = ezline;
        }

        public void Set_ezlinestyle(System.Int16 ezlinestyle)
        {
            this.twn = ezlinestyle;
        }

        public void Set_izlinewidth(System.Int16 izlinewidth)
        {
            this.two = izlinewidth;
        }

        public void Set_dizlinecolor(System.Int32 dizlinecolor)
        {
            this.twp = dizlinecolor;
        }

        public void Set_egrid(System.Int16 egrid)
        {
            this.twq = egrid;
        }

        public void Set_eglinestyle(System.Int16 eglinestyle)
        {
            this.tww = eglinestyle;
        }

        public void Set_digcolor(System.Int32 digcolor)
        {
            this.twx = digcolor;
        }

        public void Set_ecursor(System.Int16 ecursor)
        {
            this.twy = ecursor;
        }

        public void Set_ecursortype(System.Int16 ecursortype)
        {
            this.txd = ecursortype;
        }

        public void Set_ecursorstylem(System.Int16 ecursorstylem)
        {
            this.txl = ecursorstylem;
        }

        public void Set_dicursorcolorm(System.Int32 dicursorcolorm)
        {
            this.txm = dicursorcolorm;
        }

        public void Set_ecursorstyles(System.Int16 ecursorstyles)
        {
            this.txn = ecursorstyles;
        }

        public void Set_dicursorcolors(System.Int32 dicursorcolors)
        {
            this.txo = dicursorcolors;
        }

        public void Set_wsfocus(System.String wsfocus)
        {
            this.txp = wsfocus;
        }
    }
}
