/*
 * Rpe declares three short constants, numbered 0 to 2, and nothing else.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
    
    
    public class Rpe {
        
        public const short gt = 0;
        
        public const short Nlb = 1;
        
        public const short cda = 2;
    }
}
