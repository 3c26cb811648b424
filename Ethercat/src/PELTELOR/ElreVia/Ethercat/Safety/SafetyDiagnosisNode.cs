/*
 * Presents one safety diagnosis entry (object index, subindex and raw bytes) as a read-only leaf
 * row of a tree table, with column 0 holding a label and column 1 holding the decoded value.
 * GetValue picks both by index: 0xF980 is the FSoE address, 0xA000 up to 0xAFFE is a block of
 * per-connection entries whose subindex 1 or 2 selects state or diagnosis, and 0xF0F0 or 0xF0F1
 * use the subindex itself as the connection number. The numeric values are turned into localized
 * text by ConnectionState and ConnectionDiagnosis. The node has no children or parent, and its
 * editing and structural members do nothing or return fixed values.
 */
using System;
using System.Linq;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.Ethercat.Safety
{
    /// <summary>
    /// Safety diagnosis node
    /// </summary>
    class SafetyDiagnosisNode : ITreeTableNode
    {
        /// <summary>
        /// Column containing the name.
        /// </summary>
        private const int ColumnName = 0;

        /// <summary>
        /// Column containing the data.
        /// </summary>
        private const int ColumnData = 1;

        /// <summary>
        /// Data for the connection.
        /// </summary>
        private readonly SafetyDiagnosisData _safetyDiagnosis;

        /// <summary>
        /// The reference is stored without a null check, and GetValue reads it on every call, so
        /// later changes to the data object show on the next render; a null argument surfaces as a
        /// NullReferenceException on the first GetValue call for column 0 or 1.
        /// </summary>
        public SafetyDiagnosisNode(SafetyDiagnosisData safetyDiagnosis)
        {
            _safetyDiagnosis = safetyDiagnosis;
        }

        #region ITreeTableNode Members

        /// <summary>
        /// Column 0 yields a label string and column 1 the decoded text; both fall back to an empty
        /// string for entries that match no known index and subindex pair.
        /// </summary>
        public object GetValue(int nColumnIndex)
        {
            switch (nColumnIndex)
            {
                case ColumnName:
                {
                    if (_safetyDiagnosis.Index == 0xF980) // FSoE Address 
                    {
                        return SafetyStrings.DiagFSoEAddress;
                    }
                    // The upper bound is exclusive, so 0xAFFF itself is not treated as part of
                    // this block.
                    if (_safetyDiagnosis.Index >= 0xA000 && _safetyDiagnosis.Index < 0xAFFF) // FSoE Diagnosis Sync and RX PDO
                    {
                        // Each connection occupies 0x10 indexes, numbered from 1; for example
                        // 0xA000 gives 1 and 0xA025 gives (0x25 / 0x10) + 1 = 3.
                        uint slaveIndex = (((_safetyDiagnosis.Index - 0xA000) / 0x10) + 1);
                        // A subindex other than 1 or 2 falls through to the later checks, which
                        // cannot match in this range, so the label is empty.
                        if (_safetyDiagnosis.SubIndex == 0x01)
                        {
                            return string.Format(SafetyStrings.DiagConnectionState, slaveIndex);
                        }
                        if (_safetyDiagnosis.SubIndex == 0x02)
                        {
                            return string.Format(SafetyStrings.DiagConnectionDiagnosis, slaveIndex);
                        }
                    }
                    if (_safetyDiagnosis.Index == 0xF0F0) // Connection diagnosis
                    {
                        // Unlike the 0xA000 block, here the subindex is used directly as the
                        // connection number in the label.
                        return string.Format(SafetyStrings.DiagConnectionState, _safetyDiagnosis.SubIndex);
                    }
                    if (_safetyDiagnosis.Index == 0xF0F1) // Connection diagnosis
                    {
                        return string.Format(SafetyStrings.DiagConnectionDiagnosis, _safetyDiagnosis.SubIndex);
                    }
                    return string.Empty;
                }
                case ColumnData:
                {
                    // At least two bytes are required because BitConverter.ToUInt16 reads two
                    // bytes from offset 0, in the byte order of the running machine; a one-byte
                    // entry at 0xF980 or in the 0xA000 block skips this and ends with an empty
                    // string.
                    if ((_safetyDiagnosis.Data != null) && ((_safetyDiagnosis.Data.Length > 1)))
                    {
                        if (_safetyDiagnosis.Index == 0xF980) // FSoE Address 
                        {
                            // The address is shown as a decimal number.
                            return BitConverter.ToUInt16(_safetyDiagnosis.Data, 0).ToString();
                        }
                        if (_safetyDiagnosis.Index >= 0xA000 && _safetyDiagnosis.Index < 0xAFFF) // FSoE Diagnosis Sync and RX PDO
                        {
                            // The 16-bit value is widened to UInt32 when passed to the decoding
                            // helpers below.
                            UInt16 uiValue = BitConverter.ToUInt16(_safetyDiagnosis.Data, 0);
                            if (_safetyDiagnosis.SubIndex == 0x01)
                            {
                                return this.ConnectionState(uiValue);
                            }
                            if (_safetyDiagnosis.SubIndex == 0x02)
                            {
                                return this.ConnectionDiagnosis(uiValue);
                            }
                        }
                    }
                    // These two indexes decode only the first byte, so a single byte of data is
                    // enough.
                    if (_safetyDiagnosis.Index == 0xF0F0 && _safetyDiagnosis.Data != null && _safetyDiagnosis.Data.Length > 0) // Connection diagnosis
                    {
                        return this.ConnectionState(_safetyDiagnosis.Data[0]);
                    }
                    if (_safetyDiagnosis.Index == 0xF0F1 && _safetyDiagnosis.Data != null && _safetyDiagnosis.Data.Length > 0) // Connection diagnosis
                    {
                        return this.ConnectionDiagnosis(_safetyDiagnosis.Data[0]);
                    }
                    return string.Empty;
                }
                default:
                    throw new ArgumentOutOfRangeException("nColumnIndex");
            }

        }

        /// <summary>
        /// Always false, because ChildCount is fixed at 0.
        /// </summary>
        public bool HasChildren
        {
            get
            {
                return (this.ChildCount > 0);
            }
        }

        public int ChildCount
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Values are ignored, in line with IsEditable returning false for every column.
        /// </summary>
        public void SetValue(int nColumnIndex, object value)
        {
        }

        public int GetIndex(ITreeTableNode node)
        {
            return 0;
        }

        public void SwapChildren(int nIndex1, int nIndex2)
        {
        }

        public ITreeTableNode GetChild(int nIndex)
        {
            return null;
        }

        public bool IsEditable(int nColumnIndex)
        {
            return false;
        }

        public ITreeTableNode Parent
        {
            get { return null; }
        }

        /// <summary>
        /// Maps a state code to its text, and each state accepts two codes that differ by 0x64: for
        /// example both 0x02 and 0x66 give DiagConnection. Any other value, such as 0x06, returns
        /// an empty string, which leaves the data column blank.
        /// </summary>
        internal string ConnectionState(UInt32 uiValue)
        {
            switch (uiValue)
            {
                case 0x00:
                case 0x64:
                    {
                        return SafetyStrings.DiagReset;
                    }
                case 0x01:
                case 0x65:
                    {
                        return SafetyStrings.DiagSession;
                    }
                case 0x02:
                case 0x66:
                    {
                        return SafetyStrings.DiagConnection;
                    }
                case 0x03:
                case 0x67:
                    {
                        return SafetyStrings.DiagParameter;
                    }
                case 0x04:
                case 0x68:
                    {
                        return SafetyStrings.DiagData;
                    }
                case 0x05:
                case 0x69:
                    {
                        return SafetyStrings.DiagFailSafe;
                    }
                default:
                    {
                        return string.Empty;
                    }
            }
        }

        /// <summary>
        /// Builds a comma-separated text from a packed value: zero gives DiagNoError, the low four
        /// bits select one error text for codes 1 to 0x0D, bit 0x10 selects the slave or master
        /// side, and bits 0x20, 0x40 and 0x80 each add a further text; higher bits are ignored. For
        /// example 0x25 gives low nibble 5 (watchdog expired), bit 0x10 clear (master) and bit 0x20
        /// set (slave failsafe), joined in that order.
        /// </summary>
        internal string ConnectionDiagnosis(UInt32 uiValue)
        {
            string sDiag = string.Empty;
            if (uiValue != 0x00)
            {
                // A low nibble of 0, 0x0E or 0x0F matches no case and contributes nothing, so the
                // text then starts with the side text.
                switch (uiValue & 0x0000000F)
                {
                    case 0x0001:
                        {
                            sDiag = SafetyStrings.ConnectionDiagnosisWrongCommand;
                            break;
                        }
                    case 0x0002:
                        {
                            sDiag = SafetyStrings.ConnectionDiagnosisUnknownCommand;
                            break;
                        }
                    case 0x0003:
                        {
                            sDiag = SafetyStrings.ConnectionDiagnosisWrongConnectionID;
                            break;
                        }
                    case 0x0004:
                        {
                            sDiag = SafetyStrings.ConnectionDiagnosisWrongCRC;
                            break;
                        }
                    case 0x0005:
                        {
                            sDiag = SafetyStrings.ConnectionDiagnosisWatchdogExpired;
                            break;
                        }
                    case 0x0006:
                        {
                            sDiag = SafetyStrings.ConnectionDiagnosisWrongFSoEAddress;
                            break;
                        }
                    case 0x0007:
                        {
                            sDiag = SafetyStrings.ConnectionDiagnosisWrongData;
                            break;
                        }
                    case 0x0008:
                        {
                            sDiag = SafetyStrings.ConnectionDiagnosisWrongCommParamLength;
                            break;
                        }
                    case 0x0009:
                        {
                            sDiag = SafetyStrings.ConnectionDiagnosisWrongCommParam;
                            break;
                        }
                    case 0x000A:
                        {
                            sDiag = SafetyStrings.ConnectionDiagnosisWrongApplParamLength;
                            break;
                        }
                    case 0x000B:
                        {
                            sDiag = SafetyStrings.ConnectionDiagnosisWrongApplParam;
                            break;
                        }
                    case 0x000C:
                        {
                            sDiag = SafetyStrings.ConnectionDiagnosisUnexpectedSessionCommand;
                            break;
                        }
                    case 0x000D:
                        {
                            sDiag = SafetyStrings.ConnectionDiagnosisCommError;
                            break;
                        }
                }
                // Exactly one of the two side texts is appended for every nonzero value, whichever
                // error code was found.
                if ((uiValue & 0x00000010) != 0x00)
                {
                    // The separator is added only when earlier text exists, so the result never
                    // starts with a comma.
                    if (!string.IsNullOrEmpty(sDiag))
                        sDiag += ", ";
                    sDiag += SafetyStrings.ConnectionDiagnosisErrorSlave;
                }
                else
                {
                    if (!string.IsNullOrEmpty(sDiag))
                        sDiag += ", ";
                    sDiag += SafetyStrings.ConnectionDiagnosisErrorMaster;
                }
                if ((uiValue & 0x00000020) != 0x00)
                {
                    if (!string.IsNullOrEmpty(sDiag))
                        sDiag += ", ";
                    sDiag += SafetyStrings.ConnectionDiagnosisSlaveFailsafe;
                }
                if ((uiValue & 0x00000040) != 0x00)
                {
                    if (!string.IsNullOrEmpty(sDiag))
                        sDiag += ", ";
                    sDiag += SafetyStrings.ConnectionDiagnosisConnStartup;
                }
                if ((uiValue & 0x00000080) != 0x00)
                {
                    if (!string.IsNullOrEmpty(sDiag))
                        sDiag += ", ";
                    sDiag += SafetyStrings.ConnectionDiagnosisMasterFailsafe;
                }
            }
            // The fallback applies to a zero value, or to any result that stayed empty after the
            // appends above.
            if (string.IsNullOrEmpty(sDiag))
            {
                sDiag = SafetyStrings.DiagNoError;
            }
            return sDiag;
        }
        #endregion

    }
}
