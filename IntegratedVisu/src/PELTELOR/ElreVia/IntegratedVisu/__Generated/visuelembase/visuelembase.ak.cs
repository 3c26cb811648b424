/*
 * Two short constants, 0 for inactive and 1 for active.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    public class LoadStates {
        public const short Inactive = 0;
        public const short Active = 1;
    }
}
