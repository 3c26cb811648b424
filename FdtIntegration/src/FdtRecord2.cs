/*
 * Specializes the shared AbstractRecord logic for version-2 DTM records. It supplies the parameter
 * names and IDs from FdtConstants and builds FdtObjectProperty2 instances tagged with the matching
 * type GUID. Every member here is an override or a constructor, so all record behaviour runs in
 * the base class.
 */
namespace PELTELOR.ElreVia.FdtIntegration
{
    using PELTELOR.ElreVia.Core.Objects;
    using OEMFDTContainer.Runtime.Callbacks;
    using System;


    /// <summary>
    /// Binds the shared record logic in AbstractRecord to the version-2 parameter names,
    /// parameter IDs and object property type. Each ...String property pairs with the ...Id
    /// property of the same data kind.
    /// </summary>
    internal class FdtRecord2 : AbstractRecord, IDTMRecord2, IDBRecord2
    {
        /// <summary>
        /// Forwards all three values unchanged; this type keeps no state of its own.
        /// </summary>
        internal FdtRecord2(string stDtmId, int nProjectHandle, Guid objectGuid) :
            base(stDtmId, nProjectHandle, objectGuid) { }

        protected override string CustomAttributesString
        {
            get { return FdtConstants.PARAM_NAME_DTMATTRIBUTES; }
        }

        protected override string DTMDataString
        {
            get { return FdtConstants.PARAM_NAME_DTMDATA; }
        }

        protected override string EngineeringDataString
        {
            get { return FdtConstants.PARAM_NAME_DTMENGINEERINGDATA; }
        }

        protected override long CustomAttributesId
        {
            get { return FdtConstants.PARAM_ID_DTMATTRIBUTES; }
        }

        protected override long DTMDataId
        {
            get { return FdtConstants.PARAM_ID_DTMDATA; }
        }

        protected override long EngineeringDataId
        {
            get { return FdtConstants.PARAM_ID_DTMENGINEERINGDATA; }
        }

        /// <summary>
        /// The commDtmGuid argument becomes ParentDtmGuid of the new property; the other values go
        /// to the constructor parameters of the same meaning.
        /// </summary>
        protected override IObjectProperty CreateObjectProperty(string stID, byte[] engineeringData, string stProgID, Guid commDtmGuid, string stProjectID)
        {
            return new FdtObjectProperty2(stID, engineeringData, stProgID, commDtmGuid, stProjectID);
        }

        protected override Guid ObjectPropertyTypeGuid
        {
            get { return FdtConstants.GUID_DTMOBJECTPROPERTY_2; }
        }
    }
}
