/*
 * Two short constants, 0 and 1, naming a low and a high state.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    public class SwitchStates {
        public const short Low = 0;
        public const short High = 1;
    }
}
