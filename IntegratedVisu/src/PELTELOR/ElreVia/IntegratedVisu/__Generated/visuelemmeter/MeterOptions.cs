namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{
    /// <summary>
    /// Option constants for the meter element.
    /// </summary>
    public class MeterOptions
    {
        /// <summary>
        /// Option with value 6.
        /// </summary>
        public const short HorizontalSide = 6;
        
        /// <summary>
        /// Option with value 7.
        /// </summary>
        public const short VerticalBottom = 7;
    }
}
