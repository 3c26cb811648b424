/*
 * Holds ten short constants, Description0 to Description9, each equal to the digit in its name, so
 * axis descriptions 0 to 9 can be named instead of written as bare numbers.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
    public class AxisDescriptions
    {
        public const short Description0 = 0;
        public const short Description1 = 1;
        public const short Description2 = 2;
        public const short Description3 = 3;
        public const short Description4 = 4;
        public const short Description5 = 5;
        public const short Description6 = 6;
        public const short Description7 = 7;
        public const short Description8 = 8;
        public const short Description9 = 9;
    }
}
