/*
 * Names the integer codes 0 to 4 that select a smoothing-path mode; the class holds only constants
 * and has an empty constructor.
 */
namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc {
    public class Smc_smoothpathmode {
        public const short SP_SPLINE3 = 0;
        
        public const short SP_SPLINE5 = 1;
        
        public const short SP_SPLINE3_CV = 2;
        
        public const short SP_SPLINE5_CV = 3;
        
        public const short SP_SPLINE5_MIN_CURVATURE = 4;

        public Smc_smoothpathmode() {
        }
    }
}
