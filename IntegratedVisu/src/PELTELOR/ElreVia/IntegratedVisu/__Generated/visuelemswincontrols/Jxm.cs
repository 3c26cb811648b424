/*
 * Defines two public short compile-time constants, 0 and 1.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {

    public class Jxm {
        /// <summary>
        /// Const values are copied into callers, so changing them requires recompiling those
        /// callers.
        /// </summary>
        public const short Jxn = 0;
        public const short Jxo = 1;
    }
}
