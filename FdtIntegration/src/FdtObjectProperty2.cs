/*
 * Carries the stored data of one DTM instance as an object property: its DTM ID, ProgID,
 * engineering bytes, parent DTM GUID, project ID and an optional instance-data object. The six
 * attributed fields are the persisted state. Every property reads or writes one field directly
 * with no checks, so null strings or arrays pass straight through. The five-argument constructor
 * fills every field except InstanceData, which stays null until its setter is called.
 */
namespace PELTELOR.ElreVia.FdtIntegration
{
    using System;
    using PELTELOR.ElreVia.Core.Components;
    using PELTELOR.ElreVia.Core;
    using PELTELOR.ElreVia.Core.Objects;

    [TypeGuid("{5622B487-EBA4-4398-92FE-EED5D1070805}"), StorageVersion(FdtConstants.Version_3_5_SP7_Patch_0)]
    public class FdtObjectProperty2 : GenericObject2, IDtmObjectProperty
    {
        #region Members
        /// <summary>
        /// Defaults to null and neither constructor sets it, so readers of InstanceData must allow
        /// for null.
        /// </summary>
        [DefaultSerialization("InstanceData"), DefaultDuplication(DuplicationMethod.Copy),
        StorageDefaultValue(null), StorageVersion(FdtConstants.Version_3_5_SP7_Patch_0)]
        FdtInstanceData2 _instanceData;

        [DefaultSerialization("DtmId"), DefaultDuplication(DuplicationMethod.Copy),
        StorageDefaultValue(""), StorageVersion(FdtConstants.Version_3_5_SP7_Patch_0)]
        string _stDtmID = string.Empty;
        
        [DefaultSerialization("EngineeringData"), DefaultDuplication(DuplicationMethod.Copy),
        StorageDefaultValue((Byte[])null), StorageVersion(FdtConstants.Version_3_5_SP7_Patch_0)]
        byte[] _engineeringData;
       
        [DefaultSerialization("ProgId"), DefaultDuplication(DuplicationMethod.Copy),
        StorageDefaultValue(""), StorageVersion(FdtConstants.Version_3_5_SP7_Patch_0)]
        string _stProgID = string.Empty;
        
        /// <summary>
        /// Unlike the other fields this one has no StorageDefaultValue; left unset it is
        /// Guid.Empty.
        /// </summary>
        [DefaultSerialization("ParentDtmGuid"), DefaultDuplication(DuplicationMethod.Copy),
        StorageVersion(FdtConstants.Version_3_5_SP7_Patch_0)]
        Guid _parentDtmGuid;

        [DefaultSerialization("ProjectId"), DefaultDuplication(DuplicationMethod.Copy),
        StorageDefaultValue(""), StorageVersion(FdtConstants.Version_3_5_SP7_Patch_0)]
        string _stProjectID = string.Empty;
        #endregion

        #region Constructors
        public FdtObjectProperty2()
            : base()
        {

        }

        /// <summary>
        /// Sets the five values as given with no null or format checks; a null string here replaces
        /// the string.Empty initializer.
        /// </summary>
        public FdtObjectProperty2(string stDtmID, byte[] engineeringData, string stProgID, Guid parentDtmGuid, string stProjectID) : base()
        {
            _stDtmID = stDtmID;
            _stProgID = stProgID;
            _parentDtmGuid = parentDtmGuid;
            _stProjectID = stProjectID;
            _engineeringData = engineeringData;
        }
        #endregion

        #region IFdtObjectProperty Member
        public FdtInstanceData2 InstanceData
        {
            get
            {
                return _instanceData;
            }
            set
            {
                _instanceData = value;
            }
        }

        #endregion

        #region IDtmObjectProperty Member

        /// <summary>
        /// Holds whatever the constructor or setter was given, so the DTM ID can be null even
        /// though the field starts empty.
        /// </summary>
        public string DtmID
        {
            get
            {
                return _stDtmID;
            }

            set
            {
                _stDtmID = value;
            }
        }

        /// <summary>
        /// Returns and stores the caller's array itself, so later changes to that array show
        /// through this property.
        /// </summary>
        public byte[] EngineeringData
        {
            get
            {
                return _engineeringData;
            }

            set
            {
                _engineeringData = value;
            }
        }

        public string ProgID
        {
            get
            {
                return _stProgID;
            }

            set
            {
                _stProgID = value;
            }
        }

        public Guid ParentDtmGuid
        {
            get
            {
                return _parentDtmGuid;
            }

            set
            {
                _parentDtmGuid = value;
            }
        }
        
        public string ProjectID
        {
            get
            {
                return _stProjectID;
            }

            set
            {
                _stProjectID = value;
            }
        }

        #endregion

    }
}
