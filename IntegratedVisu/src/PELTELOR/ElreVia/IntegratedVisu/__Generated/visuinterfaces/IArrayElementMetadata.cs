namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    /// <summary>
    /// Provides access to the metadata of a single array element linking back to it's parent array
    /// </summary>
    public interface IArrayElementMetadata : Dqy
    {
        /// <summary>
        /// Both arguments and the result are long, so element values wider than short bounds pass
        /// through here.
        /// </summary>
        long GetValue(long first, long second, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
