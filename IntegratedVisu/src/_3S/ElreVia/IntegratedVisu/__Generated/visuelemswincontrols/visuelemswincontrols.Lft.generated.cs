/*
 * Declares a class holding three short constants numbered 0, 1 and 2.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    public class Lft
    {
        public const short im = 0;
        public const short ip = 1;
        public const short Lfu = 2;
        public Lft()
        {
        }
    }
}
