/*
 * Declares two public short constants, 0 and 1, on a class with an empty constructor.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
    using PELTELOR.ElreVia;
    
    
    public class WinControlConstants {
        
        /// <summary>
        /// Callers compile in const values directly, so changing one means recompiling every
        /// assembly that uses it.
        /// </summary>
        public const short FirstValue = 0;
        
        public const short SecondValue = 1;
        
        public WinControlConstants() {
        }
    }
}
