/*
 * Holds two short constants, 0 and 1, in a class with no state.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    public class Klz
    {
        public const short Kma = 0;
        public const short Kmb = 1;
        
        public Klz()
        {
        }
    }
}
