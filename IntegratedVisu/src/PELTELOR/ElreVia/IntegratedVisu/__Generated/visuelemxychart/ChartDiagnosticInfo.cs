/*
 * Carries three settings that the constructor fixes: a maximum text length of 80, a text prefix,
 * and a precision of 5.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    public class ChartDiagnosticInfo
    {
        public short MaxTextLength;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Prefix;
        public short Precision;
        public ChartDiagnosticInfo(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            MaxTextLength = 80;
            Prefix = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("VisuElemXYChart: ");
            Precision = 5;
        }
        /// <summary>
        /// Only casts the context, throwing if it is not a __GlobalContext. The constructor never
        /// calls it, and it changes no field.
        /// </summary>
        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext__ = (__GlobalContext)GlobalContext;
        }
    }
}
