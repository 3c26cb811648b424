/*
 * Holds four size limits that the constructor sets: minimum width 10, minimum height 20, margin 10
 * and maximum size 100. They are public fields, so any holder can overwrite them, and nothing here
 * checks them against each other.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
    using System.Windows.Forms;
    using PELTELOR.ElreVia.VisuInterfaceExtensions;
    using PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart;
    using __Predefined;
    using PELTELOR.ElreVia.ConvertedIECCode;
    public class ChartSizeLimits
    {
        public short MinWidth;
        public short MinHeight;
        public short Margin;
        public short MaxSize;
        public ChartSizeLimits(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            MinWidth = 10;
            MinHeight = 20;
            Margin = 10;
            MaxSize = 100;
        }
        /// <summary>
        /// Only casts the context. The limits come from the constructor.
        /// </summary>
        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext__ = (__GlobalContext)GlobalContext;
        }
    }
}
