namespace PELTELOR.ElreVia.ProfinetIO.IM
{
    /// <summary>The I&amp;M fields of an IO device that the I&amp;M page shows: function and location (I&amp;M1), date (I&amp;M2), description (I&amp;M3).</summary>
    internal enum IMProperty
    {
        Function,
        Location,
        Date,
        Description
    }
}
