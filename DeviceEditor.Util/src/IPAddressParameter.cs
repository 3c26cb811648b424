/*
 * Converts a wrapped parameter's array-string value into IP address bytes and exposes them through
 * a read-only property.
 */
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditor.Util
{
    public class IPAddressParameter : ParamAdapter
    {
        private byte[] _addressBytes;

        #region wrapper methods
        protected override void wrap(IParameter param)
        {
            // When Exists is false, no conversion happens and AddressBytes stays null unless set
            // earlier.
            if (Exists)
            {
                _addressBytes = ParamUtil.createIPfromArrayString(((IDataElement)param).Value);
            }
        }
        #endregion

        #region properties
        public byte[] AddressBytes
        {
            get { return _addressBytes; }
        }
        #endregion
    }
}
