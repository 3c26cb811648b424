/*
 * Gives the two interval kinds fixed short codes: Base is 0 and Extended is 1.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
    using System;
    using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
    using PELTELOR.ElreVia.VisuInterfaceExtensions;
    using PELTELOR.ElreVia.ConvertedIECCode;
    public class IntervalKind {
        /// <summary>
        /// A short left at its default of 0 matches Base.
        /// </summary>
        public const short Base = 0;
        public const short Extended = 1;
    }
}
