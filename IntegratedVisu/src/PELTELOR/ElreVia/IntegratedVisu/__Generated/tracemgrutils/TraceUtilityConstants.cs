/*
 * Defines eleven short compile-time constants, Value0 through Value10, each equal to the number in
 * its name.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgrutils {
    public class TraceUtilityConstants {
        public const short Value0 = 0;
        public const short Value1 = 1;
        public const short Value2 = 2;
        public const short Value3 = 3;
        public const short Value4 = 4;
        public const short Value5 = 5;
        public const short Value6 = 6;
        public const short Value7 = 7;
        public const short Value8 = 8;
        public const short Value9 = 9;
        /// <summary>
        /// Value10 closes the set, which covers 0 to 10 with no gaps or repeats.
        /// </summary>
        public const short Value10 = 10;
    }
}
