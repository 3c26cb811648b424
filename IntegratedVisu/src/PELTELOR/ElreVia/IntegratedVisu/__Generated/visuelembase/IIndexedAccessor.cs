namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.ConvertedIECCode;

    /// <summary>
    /// The row heights and column widths of a touch segment (ElementLayout2.Target): TouchHandlingElement sums them to find
    /// the visible rows and columns. Its members are the four calls made on it.
    /// </summary>
    public interface IIndexedAccessor
    {
        int GetIntCount(IGlobalContext GlobalContext);
        short GetShortAtIndex(int index, IGlobalContext GlobalContext);
        int GetIntTotal(IGlobalContext GlobalContext);
        short GetShortAt(int index, IGlobalContext GlobalContext);
    }
}
