/*
 * Holds gradient settings behind IXYChartVisuStructGradient: two colours with their alpha values,
 * an angle, a centre point, a type code, a two-colour flag and brightness values. The constructor
 * calls arm, which runs __init. __init takes both colours and both alpha values from
 * Visufplot.ColorPalette, so that palette must exist before any Tut is built. __MOVE copies all
 * eleven fields by value, so a copy made by __getDeepCopy shares nothing with its source.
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
    /// Gradient settings. tva defaults to true in __init, although its field initializer says
    /// false, so a constructed object starts with two colours enabled.
    /// </summary>
    public class Tut : PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartVisuStructGradient
    {
        /// <summary>
        /// tuu and tuw start at 0 here, but __init replaces them with the palette's ihr and ihs.
        /// </summary>
        public System.Int32 tuu = 0;
        public System.Int16 tuv = 0;
        public System.Int32 tuw = 0;
        public System.Int16 tux = 0;
        public System.Int16 wr = 0;
        public System.Int16 dcb = 0;
        public System.Int16 dcc = 0;
        public System.Int16 tuy = 1;
        public System.Boolean tva = false;
        public System.Int16 asd = 0;
        public System.Int64 tvb = 0;

        public Tut(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            // The flags passed to arm are not read, and its false result is discarded.
            arm(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            tuu = _context.Visufplot.ColorPalette.ihr;
            // Both alpha fields take OpaqueAlpha, the same value that Tuk uses for tuq.
            tuv = _context.Visufplot.ColorPalette.OpaqueAlpha;
            tuw = _context.Visufplot.ColorPalette.ihs;
            tux = _context.Visufplot.ColorPalette.OpaqueAlpha;
            wr = 0;
            dcb = 0;
            dcc = 0;
            tuy = 1;
            // This overrides the field initializer. Because the constructor always calls __init,
            // every new instance ends up with true.
            tva = true;
            asd = 0;
            tvb = 0;
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            // The new instance reads the palette in its constructor, and __MOVE then overwrites
            // every field.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tut _res = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tut(GlobalContext);
            _res.__MOVE(this, GlobalContext);
            return _res;
        }

        public virtual void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Throws InvalidCastException when obj is another type. Moving an object into itself
            // leaves it unchanged.
            Tut _MOVE_S = (Tut)(obj);
            tuu = _MOVE_S.tuu;
            tuv = _MOVE_S.tuv;
            tuw = _MOVE_S.tuw;
            tux = _MOVE_S.tux;
            wr = _MOVE_S.wr;
            dcb = _MOVE_S.dcb;
            dcc = _MOVE_S.dcc;
            tuy = _MOVE_S.tuy;
            tva = _MOVE_S.tva;
            asd = _MOVE_S.asd;
            tvb = _MOVE_S.tvb;
        }

        public virtual System.Boolean arm(System.Boolean crs, System.Boolean baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            System.Boolean arm = false;
            return arm;
        }

        public void Set_dicolor1(System.Int32 dicolor1)
        {
            this.tuu = dicolor1;
        }

        public void Set_btranspcolor1(System.Int16 btranspcolor1)
        {
            this.tuv = btranspcolor1;
        }

        public void Set_dicolor2(System.Int32 dicolor2)
        {
            this.tuw = dicolor2;
        }

        public void Set_btranspcolor2(System.Int16 btranspcolor2)
        {
            this.tux = btranspcolor2;
        }

        public void Set_iangle(System.Int16 iangle)
        {
            // wr, dcb and dcc accept any Int16, including negative values, with no clamping.
            this.wr = iangle;
        }

        public void Set_icenterx(System.Int16 icenterx)
        {
            this.dcb = icenterx;
        }

        public void Set_icentery(System.Int16 icentery)
        {
            this.dcc = icentery;
        }

        public void Set_egradienttype(System.Int16 egradienttype)
        {
            this.tuy = egradienttype;
        }

        public void Set_xusetwocolors(System.Boolean xusetwocolors)
        {
            this.tva = xusetwocolors;
        }

        public void Set_ibrightness(System.Int16 ibrightness)
        {
            this.asd = ibrightness;
        }

        public void Set_dwcolorbrightness(System.Int64 dwcolorbrightness)
        {
            // Stored as a 64-bit value, with no conversion or range check.
            this.tvb = dwcolorbrightness;
        }
    }
}
