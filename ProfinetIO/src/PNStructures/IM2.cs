namespace PELTELOR.ElreVia.ProfinetIO.PNStructures
{
    /// <summary>I&amp;M2, the installation date of an IO device: 16 visible characters.</summary>
    internal static class IM2
    {
        internal const string DateFormat = "yyyy-MM-dd HH:mm";
    }
}
