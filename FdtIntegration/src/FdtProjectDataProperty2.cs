/*
 * Wraps a byte array of DTM project data as a persistable object property. The single attributed
 * field, serialized as "DtmProjectData" with a null default, is its whole state, and ProjectData
 * hands out and takes that array directly.
 */
namespace PELTELOR.ElreVia.FdtIntegration
{
    using PELTELOR.ElreVia.Core.Components;
    using PELTELOR.ElreVia.Core.Objects;
    using PELTELOR.ElreVia.Core;
    using System;

    [TypeGuid("{A43A3990-6B91-43B3-BFA6-7DD96EE17C03}"), StorageVersion(FdtConstants.Version_3_5_SP7_Patch_0)]
    public class FdtProjectDataProperty2 : GenericObject2, IDtmProjectDataProperty
    {
        #region Members
        
        [DefaultSerialization("DtmProjectData"), DefaultDuplication(DuplicationMethod.Copy),
        StorageDefaultValue((Byte[])null), StorageVersion(FdtConstants.Version_3_5_SP7_Patch_0)]
        byte[] _byProjectData;
        #endregion

        #region Constructors
        public FdtProjectDataProperty2()
            : base()
        {

        }

        /// <summary>
        /// Keeps the given array, including null, without copying it.
        /// </summary>
        public FdtProjectDataProperty2(byte[] byProjectData)
        {
            _byProjectData = byProjectData;
        }
        #endregion

        #region IFdtProjectDataProperty Member

        /// <summary>
        /// No validation: empty and null arrays are stored alike.
        /// </summary>
        public byte[] ProjectData
        {
            get
            {
                return _byProjectData;
            }
            set
            {
                _byProjectData = value;
            }
        }

        #endregion
    }
}
