/*
 * Roz declares four short constants numbered 0 to 3, and has no instance state.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
    
    
    public class Roz {
        
        public const short gt = 0;
        
        public const short Kmb = 1;
        
        public const short Rpa = 2;
        
        public const short Ida = 3;
    }
}
