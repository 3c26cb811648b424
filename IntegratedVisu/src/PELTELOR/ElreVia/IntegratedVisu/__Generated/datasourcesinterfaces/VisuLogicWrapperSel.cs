/*
 * Holds three named short constants, None, First and Second, valued zero to two.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces
{

    public class VisuLogicWrapperSel
    {
        public const short None = 0;

        public const short First = 1;

        public const short Second = 2;
    }
}
