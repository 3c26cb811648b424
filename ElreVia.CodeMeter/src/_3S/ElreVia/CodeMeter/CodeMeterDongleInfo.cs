/*
 * Holds an unchanging snapshot of a dongle's box mask, serial number and ID, and formats them into
 * the strings the rest of the code uses. SerialNumber is the form
 * CodeMeterDongle.CreateBySerialNumber parses, and DisplayName appears in update error messages.
 */
using System;
using System.Globalization;

namespace PELTELOR.ElreVia.CodeMeter
{
    /// <summary>
    /// Describes a CodeMeter dongle by its box mask, serial number and ID
    /// </summary>
    public class CodeMeterDongleInfo
    {
        private ushort _nBoxMask;
        private uint _nSerialNumber;
        /// <summary>
        /// A value of 0 means the dongle has no access-control entry.
        /// </summary>
        private uint _nID;

        internal CodeMeterDongleInfo(global::CodeMeter.CmBoxInfo boxInfo, uint nID)
        {
            if (boxInfo == null)
            {
                throw new ArgumentNullException("boxInfo");
            }
            _nBoxMask = boxInfo.BoxMask;
            _nSerialNumber = boxInfo.SerialNumber;
            _nID = nID;
        }

        public ushort BoxMask => _nBoxMask;

        /// <summary>
        /// The dongle ID, or null if the dongle has none
        /// </summary>
        public string ID
        {
            get
            {
                if (_nID == 0)
                {
                    return null;
                }
                // Pads to at least four digits, so 42 becomes "0042" and 12345 stays "12345";
                // CreateByID strips the zeros again.
                return string.Format("{0:0000}", _nID);
            }
        }

        /// <summary>
        /// The serial number in the form "mask-serial"
        /// </summary>
        public string SerialNumber
        {
            get
            {
                // Invariant culture keeps the digits plain so the string round-trips through
                // CreateBySerialNumber; mask 3 and serial 1234567 give "3-1234567".
                return string.Format("{0}-{1}", _nBoxMask.ToString(CultureInfo.InvariantCulture), _nSerialNumber.ToString(CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Name for display: ID with serial number, or the serial number only
        /// </summary>
        public string DisplayName
        {
            get
            {
                string stID = ID;
                string stSerialNumber = SerialNumber;
                if (!string.IsNullOrEmpty(stID))
                {
                    // For example, "0042 [3-1234567]".
                    return string.Format("{0} [{1}]", stID, stSerialNumber);
                }
                return stSerialNumber;
            }
        }
    }
}
