namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    /// <summary>
    /// Modes are short constants, zero for opaque and one for transparent.
    /// </summary>
    public class BackgroundMode
    {
        /// <summary> int Opaque = 0 </summary>
        public const short Opaque = 0;
        /// <summary> int Transparent = 1 </summary>
        public const short Transparent = 1;
    }
}
