/*
 * Names state codes 0 to 5; Smc_toolcorr keeps the same numbers in istatus, where 1 and 3 mean
 * right-hand and 2 and 4 mean left-hand correction.
 */
namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc {
    public class Smc_tc_status {
        public const short TC_ORIG = 0;
        
        public const short TC_RIGHT = 1;
        
        public const short TC_LEFT = 2;
        
        public const short TC_RAMPIN_RIGHT = 3;
        
        public const short TC_RAMPIN_LEFT = 4;
        
        public const short TC_END = 5;

        public Smc_tc_status() {
        }
    }
}
