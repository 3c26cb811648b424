/*
 * Groups two distinct Int16 constants, zero and one, under the Kvo class.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    /// <summary>
    /// Visualization class 'VisuElems.WinControls.Kvo'
    /// </summary>
    public class Kvo
    {
        public const System.Int16 Kvp = 0;
        public const System.Int16 Kvq = 1;
    }
}
