using PELTELOR.ElreVia.Core.Objects;


namespace PELTELOR.ElreVia.UnitConversionEditor.UnitConversionCompare
{
    /// <summary>
    /// An interface for providing the two objects usually given when the Merge method is called.
    /// </summary>
    internal interface IObjectProvider
    {
        #region Methods and Function

        /// <summary>
        /// Gets the toRead IObject.
        /// </summary>
        /// <returns>toRead object</returns>
        IObject GetToRead();

        /// <summary>
        /// Gets the toModify IObject.
        /// </summary>
        /// <returns>toModify object</returns>
        IObject GetToModify();
        #endregion
    }
}
