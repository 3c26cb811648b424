/*
 * Wraps a 32-bit CANopen COB-ID and exposes its flag bits and identifier as properties that all
 * read and write the single uiCOBID value, so changing a flag leaves the identifier bits alone and
 * vice versa. SimpleFormula renders the value as IEC hex text, optionally passed through
 * COBIDFormulaParser as a node-ID-relative formula.
 */
using System;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.MathFunctions;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
    public class PDOCOBID : ICloneable
    {
        private bool _bIsFormula;
        public bool bIsFormula {
            get {
                return _bIsFormula;
            }
            set {
                _bIsFormula = value;
            }
        }

        /// <summary>
        /// With bIsFormula set, uiCOBID is treated as the offset after $NODEID: for 0x180 the
        /// parser gets "$NODEID+16#180"; otherwise the result is just "16#180".
        /// </summary>
        public string SimpleFormula {
            get {
                string _simpleFormula = String.Empty;
                if(bIsFormula) {
                    _simpleFormula = COBIDFormulaParser.NormalizeFormula("$NODEID+" + "16#" + uiCOBID.ToString("X"), true);
                }
                else {
                    _simpleFormula = "16#" + uiCOBID.ToString("X");
                }
                return _simpleFormula;
            }
        }

        private uint _uiCOBID; 
        public uint uiCOBID
        {
            get
            {
                return _uiCOBID;
            }
            set
            {
                _uiCOBID = value;
            }
        }
        /// <summary>
        /// Bit 31 clear means enabled: 0x00000180 reads true and 0x80000180 reads false; the setter
        /// changes only that bit.
        /// </summary>
        public bool bEnabled
        {
            get
            {
                return (((uiCOBID >> 31) == 0) ? true : false);
            }
            set
            {
                if (value == true)
                    // clear upper bit
                    uiCOBID &= ~0x80000000;
                else
                    // set upper bit
                    uiCOBID |= 0x80000000;
            }
        }

        /// <summary>
        /// Reads true when bit 30 is clear, so setting true clears the bit and setting false sets
        /// it.
        /// </summary>
        public bool bRTR
        {
            get
            {
                return (((uiCOBID >> 30) & 1) == 0 ? true : false);
            }
            set
            {
                if (value == true)
                    // clear bit
                    uiCOBID &= ~(uint)(0x40000000);
                else
                    // set bit
                    uiCOBID |= 0x40000000;
            }
        }

        /// <summary>
        /// Unlike the two flags above, this one reads true when its bit (29) is set.
        /// </summary>
        public bool b29BitFrame
        {
            get
            {
                return (((uiCOBID >> 29) & 1) == 1 ? true : false);
            }
            set
            {
                if (value == true)
                    // set bit
                    uiCOBID |= 0x20000000;
                else
                    // clear bit
                    uiCOBID &= ~(uint)(0x20000000);
            }
        }

        /// <summary>
        /// The mask follows b29BitFrame: 0x20000123 yields 0x123 through the 29-bit mask, while
        /// 0x80000181 as an 11-bit frame yields 0x181, dropping the flag bits either way.
        /// </summary>
        public uint uiCANID
        {
            get
            {
                // Keep the low 29 bits for extended frames and the low 11 bits for standard frames.
                return b29BitFrame ? (uiCOBID & 0x1fffffff) : (uiCOBID & 0x7ff);
            }
        }

        /// <summary>
        /// This is a shallow copy (MemberwiseClone) which is the only
        /// possibility here since all members are primitives.
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            return (PDOCOBID)this.MemberwiseClone();
        }

    }
}
