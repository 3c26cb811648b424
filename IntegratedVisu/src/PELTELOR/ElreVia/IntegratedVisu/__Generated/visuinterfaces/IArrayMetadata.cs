namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    /// <summary>
    /// Access to explicit array metadata. The interface may be provided by any WRITEABLE element.
    /// </summary>
    public interface IArrayMetadata
    {
        /// <summary>
        /// Bounds are returned as short for a given dimension and bound kind.
        /// </summary>
        short GetBound(short dimension, short boundKind, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// Reports whether the array has that dimension.
        /// </summary>
        bool HasDimension(short dimension, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
