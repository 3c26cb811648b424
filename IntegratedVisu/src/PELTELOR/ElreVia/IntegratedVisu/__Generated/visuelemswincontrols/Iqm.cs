/*
 * Holds four short constants with consecutive values 0 to 3; the constructor does nothing.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    public class Iqm
    {
        public const short Iqn = 0; 
        public const short gt = 1; 
        public const short Iqo = 2; 
        public const short Iqp = 3; 
        public Iqm()
        {
        }
    }
}
