/*
 * Holds one byte array of DTM data as a persistable object property. The attributed field is the
 * only stored state, and DtmData reads and replaces that array without copying it, so callers
 * share it.
 */
namespace PELTELOR.ElreVia.FdtIntegration
{
    using System;
    using PELTELOR.ElreVia.Core.Components;
    using PELTELOR.ElreVia.Core;
    using PELTELOR.ElreVia.Core.Objects;

    [TypeGuid("{C89878B8-B549-4A28-9D4F-4DB3412455EC}"), StorageVersion(FdtConstants.Version_3_5_SP7_Patch_0)]
    public class FdtDataProperty2 : GenericObject2, IDtmDataProperty
    {
        #region Members
        /// <summary>
        /// Stored under the name "DtmData" with null as default and Copy as the duplication method,
        /// so null stays a valid value.
        /// </summary>
        [DefaultSerialization("DtmData"), DefaultDuplication(DuplicationMethod.Copy),
        StorageDefaultValue((Byte[])null), StorageVersion(FdtConstants.Version_3_5_SP7_Patch_0)]
        byte[] _byDtmData;
        #endregion

        #region Constructors
        public FdtDataProperty2()
            : base()
        {

        }

        /// <summary>
        /// Keeps the given array, null included, as it is.
        /// </summary>
        public FdtDataProperty2(byte[] byDtmData)
        {
            _byDtmData = byDtmData;
        }
        #endregion

        #region IFdtDataProperty Member

        public byte[] DtmData
        {
            get
            {
                return _byDtmData;
            }
            set
            {
                _byDtmData = value;
            }
        }

        #endregion
    }
}
