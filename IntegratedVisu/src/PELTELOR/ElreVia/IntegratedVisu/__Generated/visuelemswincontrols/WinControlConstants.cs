/*
 * Provides shared short constants for a two-state setting: Off is 0, On is 1.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    public class WinControlConstants
    {
        public const short Off = 0;
        public const short On = 1;
    }
}
