/*
 * Defines option values in long fields, each nonzero one a single bit, so they can be combined
 * with OR; for example, ShowAxis | ShowGrid gives 3. ClipToBounds is bit 16 (65536), and AllBits
 * is 2^32 − 1, with all 32 low bits set, a value that would not fit a signed int.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    public class ChartOptionFlags
    {
        public long None;
        public long ShowAxis;
        public long ShowGrid;
        public long ShowLegend;
        public long ShowTitle;
        public long Animated;
        public long ClipToBounds;
        public long AllBits;
        public ChartOptionFlags(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            None = 0L;
            ShowAxis = 1L;
            ShowGrid = 2L;
            ShowLegend = 4L;
            ShowTitle = 8L;
            Animated = 16L;
            ClipToBounds = 65536L;
            AllBits = 4294967295L;
        }
        /// <summary>
        /// Only casts the context. All values come from the constructor.
        /// </summary>
        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext__ = (__GlobalContext)GlobalContext;
        }
    }
}
