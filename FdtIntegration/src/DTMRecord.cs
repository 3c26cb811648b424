/*
 * Fits AbstractRecord to the DTM level. It supplies the DTM-attribute, DTM-data and
 * DTM-engineering parameter names and ids, and it stores engineering data as a DTMObjectProperty
 * registered under GUID_DTMOBJECTPROPERTY.
 */
using PELTELOR.ElreVia.Core.Objects;
using OEMFDTContainer.Runtime.Callbacks;
using System;

namespace PELTELOR.ElreVia.FdtIntegration
{
    /// <summary>
    /// This class implements the functionality of the dtm level
    /// </summary>
    internal class DTMRecord : AbstractRecord, IDTMRecord
    {
        internal DTMRecord(string stDtmId, int nProjectHandle, Guid objectGuid)
            : base(stDtmId, nProjectHandle, objectGuid)
        {
        }

        protected override string CustomAttributesString { get { return FdtConstants.PARAM_NAME_DTMATTRIBUTES; } }
        protected override string DTMDataString { get { return FdtConstants.PARAM_NAME_DTMDATA; } }
        protected override string EngineeringDataString { get { return FdtConstants.PARAM_NAME_DTMENGINEERINGDATA; } }
        protected override long CustomAttributesId { get { return FdtConstants.PARAM_ID_DTMATTRIBUTES; } }
        protected override long DTMDataId { get { return FdtConstants.PARAM_ID_DTMDATA; } }
        protected override long EngineeringDataId { get { return FdtConstants.PARAM_ID_DTMENGINEERINGDATA; } }

        /// <summary>
        /// The commDtmGuid argument becomes the property's ParentDtmGuid.
        /// </summary>
        protected override IObjectProperty CreateObjectProperty(string stID, byte[] engineeringData, string stProgID, Guid commDtmGuid, string stProjectID)
        {
            return new DTMObjectProperty(stID, engineeringData, stProgID, commDtmGuid, stProjectID);
        }

        /// <summary>
        /// This must match the type CreateObjectProperty builds, because the base class reads
        /// engineering data and removes the property by this guid.
        /// </summary>
        protected override Guid ObjectPropertyTypeGuid
        {
            get { return FdtConstants.GUID_DTMOBJECTPROPERTY; }
        }
    }
}
