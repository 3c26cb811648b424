/*
 * Lists five sequential style ids, from Line = 0 to Scatter = 4. They are plain numbers, not bits,
 * so OR-ing two of them yields another id: Stepped | Area = 3, which is Bars.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    public class ChartStyleIds
    {
        public short Line;
        public short Stepped;
        public short Area;
        public short Bars;
        public short Scatter;
        public ChartStyleIds(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Line = 0;
            Stepped = 1;
            Area = 2;
            Bars = 3;
            Scatter = 4;
        }
        /// <summary>
        /// Only casts the context. The ids are set by the constructor.
        /// </summary>
        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext__ = (__GlobalContext)GlobalContext;
        }
    }
}
