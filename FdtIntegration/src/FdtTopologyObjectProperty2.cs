/*
 * Holds a DTM ID with its engineering byte array as a persistable object property. The ID is fixed
 * at construction because DtmId has no setter, while EngineeringData can be replaced at any time.
 * Both attributed fields are stored with string.Empty and null as their defaults.
 */
namespace PELTELOR.ElreVia.FdtIntegration
{
    using System;
    using PELTELOR.ElreVia.Core.Components;
    using PELTELOR.ElreVia.Core;
    using PELTELOR.ElreVia.Core.Objects;

    [TypeGuid("{1FB57EE3-8601-4F6D-8694-5944FDB78FB1}"), StorageVersion(FdtConstants.Version_3_5_SP7_Patch_0)]
    public class FdtTopologyObjectProperty2 : GenericObject2, IEngineeringDataObjectProperty
    {
        #region Members

        [DefaultSerialization("DtmId"), DefaultDuplication(DuplicationMethod.Copy),
        StorageDefaultValue(""), StorageVersion(FdtConstants.Version_3_5_SP7_Patch_0)]
        string _stDtmId = string.Empty;
        
        [DefaultSerialization("EngineeringData"), DefaultDuplication(DuplicationMethod.Copy),
        StorageDefaultValue((Byte[])null), StorageVersion(FdtConstants.Version_3_5_SP7_Patch_0)]
        byte[] _engineeringData;
        #endregion

        #region Constructors
        public FdtTopologyObjectProperty2()
            : base()
        {

        }

        /// <summary>
        /// Stores both values as given, with no copy of the array and no null check.
        /// </summary>
        public FdtTopologyObjectProperty2(string stDtmId, byte[] engineeringData)
        {
            _stDtmId = stDtmId;
            _engineeringData = engineeringData;
        }
        #endregion

        #region Properties

        public string DtmId
        {
            get
            {
                return _stDtmId;
            }
        }

        #endregion
        
        #region IEngineeringDataObjectProperty Member

        /// <summary>
        /// Hands out the stored array itself, so changes the caller makes to it alter the stored
        /// data.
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

        #endregion
    }
}
