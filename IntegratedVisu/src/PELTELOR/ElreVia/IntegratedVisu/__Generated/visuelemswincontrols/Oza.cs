/*
 * Declares class Oza, holding two short constants valued zero and one.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    public class Oza
    {
        public const short Ozb = 0;
        public const short ldc = 1;
    }
}
