/*
 * Four named short constants with the values 0 to 3.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    public class Swe
    {
        public const short Luh = 0;
        public const short Lui = 1;
        public const short Luj = 2;
        public const short Luk = 3;
    }
}
