namespace PELTELOR.ElreVia.UnitConversionObject
{
    /// <summary>
    /// Marks a conversion type whose settings can be taken over from the older storage format.
    /// </summary>
    public interface IImportV2TypeSettings
    {
    }
}
