/*
 * Names Smc_toolcorr's emode values; 0 starts correction without ramp-in, 1 with it.
 */
namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc {
    public class Smc_toolcorrmode {
        public const short TC_BLIND_POS = 0;
        
        public const short TC_RAMP_IN = 1;

        public Smc_toolcorrmode() {
        }
    }
}
