/*
 * Holds two named short constants, zero and one.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    public class Ist
    {
        /// <summary>
        /// Callers compile in const values, so changing them requires rebuilding callers.
        /// </summary>
        public const short Isu = 0;
        public const short Isv = 1;

        public Ist()
        {
        }
    }
}
