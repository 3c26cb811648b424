/*
 * Names two state values, 0 and 1, as short constants.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    public class StateCodes3
    {
        public const short State0 = 0;

        public const short State1 = 1;
    }
}
