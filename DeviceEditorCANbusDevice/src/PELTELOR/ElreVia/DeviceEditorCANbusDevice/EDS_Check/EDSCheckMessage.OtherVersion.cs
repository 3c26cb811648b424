/*
 * Wraps one finding of the external check tool as an IMessage for the message storage, taking its
 * object position from the first bracketed hexadecimal tag in the text. The constructor stores
 * severity, project handle, device GUID and text, then parses the tag into index and subindex
 * fields. Position packs these with EncodePosition, and DecodePosition unpacks such a value. An
 * index of 0x0FFFFF in the upper bits, which is what Position's -1 turns into, reads as no
 * position.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Globalization;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.EDS_Check
{
    using PELTELOR.ElreVia.Core.Objects;
    using PELTELOR.ElreVia.Core.Messages;
    using PELTELOR.ElreVia.Core.Components;
    using PELTELOR.ElreVia.Core.OnlineHelp;
    using PELTELOR.ElreVia.Core;

    /// <summary>
    /// Message of the EDS check
    /// </summary>
    class EDSCheckMessage : IMessage
    {
        private int _nProjectHandle = 0;
        private Guid _ObjectGuid = Guid.Empty;
        private string _stText = null;
        private Severity _severity;
        private int _iIndex = -1;
        /// <summary>
        /// Both stay -1 when the text carries no tag; a tag without the sub part leaves the
        /// subindex at -1.
        /// </summary>
        private int _iSubIndex = -1;

        public EDSCheckMessage(Severity severity, int nProjectHandle, Guid DeviceGuid, string stText)
        {
            _severity = severity;
            _stText = stText;
            _ObjectGuid = DeviceGuid;
            _nProjectHandle = nProjectHandle;
            
            //Read Position from Message-Text
            Regex r = new Regex(@"\[[0-9A-F]{1,4}(sub[0-9A-F]{1,2})?\]", RegexOptions.IgnoreCase);
            Match m = r.Match(_stText);
            if (m != null && m.Success)
            {
                // Strips the brackets and splits on "sub": "[1A00sub2]" gives {"1A00", "2"}, read
                // below as index 0x1A00 and subindex 2, while "[1018]" gives only the index.
                string[] Positions = m.Value.Substring(1, m.Value.Length - 2).Split(new string[] { "sub" }, StringSplitOptions.RemoveEmptyEntries);
                _iIndex = int.Parse(Positions[0], NumberStyles.AllowHexSpecifier);
                _iSubIndex = -1;
                if (Positions.Length == 2)
                    _iSubIndex = int.Parse(Positions[1], NumberStyles.AllowHexSpecifier);
            }
        }

        #region IMessage Members

        public int ProjectHandle
        {
            get
            {
                return _nProjectHandle;
            }
        }

        public Guid ObjectGuid
        {
            get
            {
                return _ObjectGuid;
            }
        }

        /// <summary>
        /// Encodes the Index and the SubIndex in a long Position for Messages
        /// </summary>        
        /// <param name="iIndex">Index as integer</param>
        /// <param name="iSubIndex">SubIndex as integer</param>
        public static long EncodePosition(int iIndex, int iSubIndex)
        {
            // The index goes to bit 12 and up and the subindex to the low 12 bits, so (0x1A00, 2)
            // gives 0x1A00002 and a subindex of -1 becomes 0xFFF.
            return (((iIndex & 0x0FFFFF) << 12) + (iSubIndex & 0x000FFF));
        }

        public static bool DecodePosition(long lPosition, out int iIndex, out int iSubIndex)
        {
            iSubIndex = -1;
            // Reverses EncodePosition; a Position of -1 shifts to 0x0FFFFF here, so the method
            // returns false with subindex -1 for messages without a tag.
            iIndex = (int)(lPosition >> 12) & 0x0FFFFF;
            if (iIndex == 0x0FFFFF)
                return false;
            iSubIndex = (int)lPosition & 0x000FFF;
            // 0xFFF is how a subindex of -1 was packed, so it is mapped back to -1.
            if (iSubIndex == 0x000FFF)
                iSubIndex = -1;
            return true;
        }

        public long Position
        {
            get
            {
                if (_iIndex != -1)
                    return EncodePosition(_iIndex, _iSubIndex);
                return -1;
            }
        }

        public short PositionOffset
        {
            get
            {
                return 0;
            }
        }

        public short Length
        {
            get
            {
                return 0;
            }
        }

        public string Text
        {
            get
            {
                return _stText;
            }
            set
            {
                _stText = value;
            }
        }

        public Severity Severity
        {
            get
            {
                return _severity;
            }
            set
            {
                _severity = value;
            }
        }

        #endregion
    }
}
