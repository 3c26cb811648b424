/*
 * Holds two strings of a DTM's import/export state behind IDtmImportExportProperty, each with a
 * plain getter and setter over one field whose attributes set its default, storage version and
 * copy-on-duplicate behaviour.
 */
namespace PELTELOR.ElreVia.FdtIntegration
{
    using PELTELOR.ElreVia.Core.Components;
    using PELTELOR.ElreVia.Core;
    using PELTELOR.ElreVia.Core.Objects;

    /// <summary>
    /// Stores a DTM's import/export content and its DTM type string. Both default to "" and are
    /// stored under their serialization names, not their field names.
    /// </summary>
    [TypeGuid("{AD98A6E1-D000-4179-94AB-876253F660FF}"), StorageVersion(FdtConstants.Version_3_5_SP7_Patch_0)]
    public class FdtImportExportProperty2 : GenericObject2, IDtmImportExportProperty
    {
        #region Members

        /// <summary>
        /// Backed by _stDtmType, so in storage this value appears under "DtmImportExportType", not
        /// under a name built from the property.
        /// </summary>
        public string DtmTypeString
        {
            get
            {
                return _stDtmType;
            }
            // No check is made, so null or any string replaces the stored value as is.
            set
            {
                _stDtmType = value;
            }
        }

        [DefaultSerialization("DtmImportExportXml"), DefaultDuplication(DuplicationMethod.Copy),
        StorageDefaultValue(""), StorageVersion(FdtConstants.Version_3_5_SP7_Patch_0)]
        string _stDtmImportExportData = string.Empty;

        [DefaultSerialization("DtmImportExportType"), DefaultDuplication(DuplicationMethod.Copy), 
        StorageDefaultValue(""), StorageVersion(FdtConstants.Version_3_5_SP7_Patch_0)]
        string _stDtmType = string.Empty;             
        #endregion

        #region Constuctors
        /// <summary>
        /// The field initializers leave both values at "", matching their StorageDefaultValue.
        /// </summary>
        public FdtImportExportProperty2()
            : base()
        {

        }

        /// <summary>
        /// Null arguments are stored as null, replacing the "" defaults.
        /// </summary>
        public FdtImportExportProperty2(string stDtmExportData, string stDtmType)
        {
            _stDtmImportExportData = stDtmExportData;
            _stDtmType = stDtmType;
        }
        #endregion

        #region IDtmImportExportProperty Member

        /// <summary>
        /// Backed by the field serialized as "DtmImportExportXml"; the setter stores null
        /// unchanged.
        /// </summary>
        public string DtmImportExportData
        {
            get
            {
                return _stDtmImportExportData;
            }
            set
            {
                _stDtmImportExportData = value;
            }
        }

        #endregion
    }
}
