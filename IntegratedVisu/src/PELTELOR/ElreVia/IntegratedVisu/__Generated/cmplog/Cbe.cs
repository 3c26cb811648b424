/*
 * Declares an empty public class with no fields or behavior.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.cmplog {
    
    
    public class Cbe {
    }
}
