/*
 * Four named short constants with the values 0 to 3.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    public class Sgf
    {
        public const short Sgg = 0;
        public const short Sgh = 1;
        public const short Sgi = 2;
        public const short Sgj = 3;
    }
}
