namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// The constant that the XY chart's Initialize multiplies by two and by ItemMultiplier for the
    /// size of its hover state. Its value, 1 (one INT entry per item), is this build's
    /// own.
    /// </summary>
    public static class ElementConstants
    {
        public const short abjj = 1;
    }
}
