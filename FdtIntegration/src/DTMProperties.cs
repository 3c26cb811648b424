using System;

using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.FdtIntegration
{
    /// <summary>
    /// IObjectProperty that delas with the DtmObjectId
    /// </summary>
    [TypeGuid("{B7C7D6F3-A0D8-4e48-9C35-222024BC1017}")]
    [StorageVersion("3.3.0.0")]
    public class DTMObjectProperty : GenericObject2, IDtmObjectProperty, IEngineeringDataObjectProperty, IObjectProperty
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public DTMObjectProperty()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="stDtmID">The dtm id.</param>
        /// <param name="stProgID">The dtm progId</param>
        public DTMObjectProperty(string stDtmID, byte[] engineeringData, string stProgID, Guid parentDtmGuid, string stProjectID)
        {
            _stDtmID = stDtmID;
            _stProgID = stProgID;
            _parentDtmGuid = parentDtmGuid;
            _stProjectID = stProjectID;
            _engineeringData = engineeringData;
        }

        [DefaultDuplication(DuplicationMethod.Deep)]
        [StorageVersion("3.3.0.0")]
        [DefaultSerialization("DtmId")]
        /// <summary>
        /// The dtm id
        /// </summary>
        private string _stDtmID;

        [StorageVersion("3.3.0.0")]
        [DefaultSerialization("EngineeringData")]
        [DefaultDuplication(DuplicationMethod.Deep)]
        /// <summary>
        /// The dtm edngineering data
        /// </summary>
        private byte[] _engineeringData;

		[StorageVersion("3.3.0.0")]
        [DefaultSerialization("ProgId")]
        [DefaultDuplication(DuplicationMethod.Deep)]
        /// <summary>
        /// The progid
        /// </summary>
        private string _stProgID;

        /// <summary>
        /// These fields were added in a later storage version. StorageIgnorable lets objects stored
        /// before that still load, with default values.
        /// </summary>
        [StorageIgnorable]
        [StorageVersion("3.3.0.20")]
        [DefaultSerialization("ParentDtmGuid")]
        [DefaultDuplication(DuplicationMethod.Deep)]
        /// <summary>
        /// The parent dtm guid
        /// </summary>
        private Guid _parentDtmGuid;

        /// <summary>
        /// ProjectId is read back by AbstractRecord.SaveEngineeringData to keep the parent link
        /// when the property is replaced.
        /// </summary>
        [StorageIgnorable]
        [StorageVersion("3.3.0.20")]
        [DefaultSerialization("ProjectId")]
        [DefaultDuplication(DuplicationMethod.Deep)]
        /// <summary>
        /// The project id
        /// </summary>
        private string _stProjectID;


        /// <summary>
        /// The dtm id
        /// </summary>
        public string DtmID
        {
            get { return _stDtmID; }
            set { _stDtmID = value; }
        }

        public byte[] EngineeringData
        {
            get { return _engineeringData; }
            set { _engineeringData = value; }
        }

        /// <summary>
        /// The progid
        /// </summary>
        public string ProgID
        {
            get { return _stProgID; }
            set { _stProgID = value; }
        }

        /// <summary>
        /// The parent dtm guid
        /// </summary>
        public Guid ParentDtmGuid
        {
            get { return _parentDtmGuid; }
            set { _parentDtmGuid = value; }
        }

        /// <summary>
        /// The project id
        /// </summary>
        public string ProjectID
        {
            get { return _stProjectID; }
            set { _stProjectID = value; }
        }

    }

    /// <summary>
    /// IObjectProperty that deals with the dtm data
    /// </summary>
    [TypeGuid("{542EAF68-FCC7-4858-9204-08C61052CA44}")]
    [StorageVersion("3.4.1.20")]
    public class DTMDataProperty : GenericObject2, IObjectProperty, IDtmDataProperty
    {
        public DTMDataProperty()
        {
        }

        public DTMDataProperty(byte[] byDtmData)
        {
            _byDtmData = byDtmData;
        }

        [StorageVersion("3.4.1.20")]
        [DefaultSerialization("DtmData")]
        [DefaultDuplication(DuplicationMethod.Deep)]
        /// <summary>
        /// The dtm data
        /// </summary>
        private byte[] _byDtmData;

        public byte[] DtmData
        {
            get { return _byDtmData; }
            set { _byDtmData = value; }
        }
    }

    /// <summary>
    /// IObjectProperty that deals with the dtm project data
    /// </summary>
    [TypeGuid("{F49FFB83-5E01-49be-9687-9671D9C5A293}")]
    [StorageVersion("3.4.1.20")]
    public class DTMProjectDataProperty : GenericObject2, IObjectProperty, IDtmProjectDataProperty
    {
        public DTMProjectDataProperty()
        {
        }

        public DTMProjectDataProperty(byte[] byProjectData)
        {
            _byProjectData = byProjectData;
        }

        [StorageVersion("3.4.1.20")]
        [DefaultSerialization("DtmProjectData")]
        [DefaultDuplication(DuplicationMethod.Deep)]
        /// <summary>
        /// The dtm project data
        /// </summary>
        private byte[] _byProjectData;

        public byte[] ProjectData
        {
            get { return _byProjectData; }
            set { _byProjectData = value; }
        }
    }
}
