using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.FdtIntegration
{
    /// <summary>
    /// IObjectProperty that delas with the DtmData
    /// </summary>
    [StorageVersion("3.3.1.40-3.3.1.9999;3.4.0.0")]
    [TypeGuid("{D3D1DA65-0E01-4fd9-AC7A-D97D066E0E23}")]
    public class DTMImportExportProperty : GenericObject2, IObjectProperty, IDtmImportExportProperty
    {

        /// <summary>
        /// Constructor
        /// </summary>
        public DTMImportExportProperty()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="stDtmExportData">The dtm export data</param>
		public DTMImportExportProperty(string stDtmExportData) 
		{
			// Null is stored as given.
			_stDtmImportExportData = stDtmExportData;
        }

        /// <summary>
        /// The storage attributes must stay in step with the class's StorageVersion range, or older
        /// stored projects will not map onto this field.
        /// </summary>
        [StorageVersion("3.3.1.40-3.3.1.9999;3.4.0.0")]
        [DefaultDuplication(DuplicationMethod.Deep)]
        [DefaultSerialization("DtmImportExportXml")]
        /// <summary>
        /// The dtm export data
        /// </summary>
        private string _stDtmImportExportData;

        /// <summary>
        /// The dtm export data
        /// </summary>
        public string DtmImportExportData
        {
            get { return _stDtmImportExportData; }
            set { _stDtmImportExportData = value; }
        }


    }
}
