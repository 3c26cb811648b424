namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    /// <summary>
    /// Data access to a value in an associative array with integer keys
    /// </summary>
    public interface IAssociativeArrayElement : Dqy
    {
        /// <summary>
        /// Count is a short, so the number of keys reachable through this interface is limited to
        /// the short range.
        /// </summary>
        short GetCount(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool ContainsKey(Gbe key, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// The index is a short position taken against the GetCount result, not a key.
        /// </summary>
        Gbe GetKey(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool RemoveKey(Gbe key, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
