namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    /// <summary>
    /// Data access to a value in an associative array with string keys
    /// </summary>
    public interface IAssociativeArrayElementString : Dqy
    {
        short GetCount(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// Keys are passed as IArrayElementMetadata even though the summary speaks of string keys.
        /// </summary>
        bool ContainsKey(IArrayElementMetadata key, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// Reads the key at a short position, so this array also has at most the short range of
        /// keys.
        /// </summary>
        IArrayElementMetadata GetKey(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool RemoveKey(IArrayElementMetadata key, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
