/*
 * Named long constants for three run states, numbered 0 to 2.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    public class ResultStates {
        public const long Idle = 0;
        public const long Running = 1;
        public const long Stopped = 2;
    }
}
