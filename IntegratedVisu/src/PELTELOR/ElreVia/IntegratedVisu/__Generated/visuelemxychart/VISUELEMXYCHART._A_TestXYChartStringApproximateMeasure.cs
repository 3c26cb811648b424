/*
 * Supplies the string measuring object a chart uses through IXYChartStringApproxMeasure. It has no
 * fields, so construction runs ResetState and __init only for the context cast, and __getDeepCopy
 * returns a fresh instance after a __MOVE that has nothing to copy.
 * XYChartMeasureStringApproximately returns the char array made from a constant literal, whatever
 * input it receives.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
    using System;
    using System.Windows.Forms;
    using PELTELOR.ElreVia.VisuInterfaceExtensions;
    using PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart;
    using __Predefined;
    using PELTELOR.ElreVia.ConvertedIECCode;
    public class XYChartStringMeasurer : PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartStringApproxMeasure
    {
        public XYChartStringMeasurer(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext__ = (__GlobalContext)GlobalContext;
            this.ResetState(false, false, GlobalContext);
        }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext__ = (__GlobalContext)GlobalContext;
        }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext__ = (__GlobalContext)GlobalContext;
            XYChartStringMeasurer __XYChartStringMeasurer = new XYChartStringMeasurer(GlobalContext);
            __XYChartStringMeasurer.__MOVE(this, GlobalContext);
            return __XYChartStringMeasurer;
        }
        /// <summary>
        /// Only checks, through the cast, that obj is an XYChartStringMeasurer, and throws
        /// otherwise. There is no state to transfer.
        /// </summary>
        public virtual void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            XYChartStringMeasurer __obj__ = (XYChartStringMeasurer)obj;
        }
        /// <summary>
        /// Ignores both flags and always returns false.
        /// </summary>
        public virtual bool ResetState(bool __execute, bool __useContext, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool arm__retValue__ = false;
            return arm__retValue__;
        }
        /// <summary>
        /// Reads none of its arguments and never sets pnXStringLen, pnYStringLen or
        /// pnNextCharacterOffset, so callers keep whatever values those wrappers held before the
        /// call. It also does not cast GlobalContext, so it accepts any context, null included.
        /// </summary>
        public virtual char[] XYChartMeasureStringApproximately(short[] pFont, char[] pString, bool bMeasureFont, short nStringLen, string sStringWinCodePage, short wFontWidth, long dwFontFlags, short nFontPitch, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper pnXStringLen, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper pnYStringLen, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper pnNextCharacterOffset, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            char[] measure__retValue__ = null;
            measure__retValue__ = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray("");
            return measure__retValue__;
        }
        public virtual void Release(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
    }
}
