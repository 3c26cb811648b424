/*
 * Reads the vendor ID, product code and revision from sub-indices 1, 2 and 3 of object 0x1018 in a
 * CANObjectDictionary. It keeps each sub-object alongside its value converted to a uint.
 */
namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
    public class IdentityObject
    {
        public uint uiVendorID;
        public ISimpleObject VendorObj;
        public uint uiProductCode;
        public ISimpleObject ProductObj;
        public uint uiRevision;
        public ISimpleObject RevisionObj;

        public IdentityObject(CANObjectDictionary OD)
        {
            IStructuredObject structdObj = OD.GetObject(0x1018) as IStructuredObject;
            // If 0x1018 is missing or not structured, or one of its sub-indices is absent, the
            // matching fields keep their defaults of null and 0.
            if (structdObj != null)
            {
                this.VendorObj = structdObj.SubObjectList.GetSubObject(1);
                if (this.VendorObj != null)
                {
                    this.uiVendorID = ODValueConverter.GetUIntValue(this.VendorObj, 0);
                }
                this.ProductObj = structdObj.SubObjectList.GetSubObject(2);
                if (this.ProductObj != null)
                {
                    this.uiProductCode = ODValueConverter.GetUIntValue(this.ProductObj, 0);
                }
                this.RevisionObj = structdObj.SubObjectList.GetSubObject(3);
                if (this.RevisionObj != null)
                {
                    this.uiRevision = ODValueConverter.GetUIntValue(this.RevisionObj, 0);
                }
            }
        }
    }
}
