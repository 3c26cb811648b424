/*
 * Names the integer codes 0 to 4 of a smoothing mode for additional axes; the class holds only
 * constants and has no behaviour.
 */
namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc {
    public class Smc_smoothpathaddaxmode {
        public const short SPAA_LATE = 0;
        
        public const short SPAA_BROAD = 1;
        
        public const short SPAA_NONE = 2;
        
        public const short SPAA_EVEN = 3;
        
        public const short SPAA_EXACT = 4;

        public Smc_smoothpathaddaxmode() {
        }
    }
}
