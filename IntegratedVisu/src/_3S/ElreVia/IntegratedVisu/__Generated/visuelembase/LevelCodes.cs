/*
 * Names four level numbers, 0 through 3, as short constants.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    public class LevelCodes
    {
        public const short Level0 = 0;

        public const short Level1 = 1;

        public const short Level2 = 2;

        public const short Level3 = 3;
    }
}
