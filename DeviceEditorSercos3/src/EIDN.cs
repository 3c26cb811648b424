using System;

namespace PELTELOR.ElreVia.DeviceEditorSercos3
{
    /// <summary>
    /// A Sercos extended IDN: S- or P-parameter, parameter set, number, structure instance (SI) and
    /// structure element (SE). Bin is its 32-bit form: SE in bits 24-31, SI in bits 16-23, P in bit
    /// 15, the parameter set in bits 12-14 and the number in bits 0-11.
    /// </summary>
    public struct EIDN
    {
        public uint uiIDN;
        public uint uiSI;
        public uint uiSE;
        public UInt16 usParamSet;
        public bool bPParameter;

        public static EIDN FromBin(uint uiBin)
        {
            EIDN eidn = new EIDN();
            eidn.uiIDN = uiBin & 0x0FFF;
            eidn.usParamSet = (UInt16)((uiBin >> 12) & 0x7);
            eidn.bPParameter = (uiBin & 0x8000) != 0;
            eidn.uiSI = (uiBin >> 16) & 0xFF;
            eidn.uiSE = (uiBin >> 24) & 0xFF;
            return eidn;
        }

        public uint Bin
        {
            get { return (uiSE << 24) | (uiSI << 16) | (bPParameter ? 0x8000u : 0u) | ((uint)usParamSet << 12) | uiIDN; }
        }

        public static bool operator ==(EIDN a, EIDN b)
        {
            return a.Bin == b.Bin;
        }

        public static bool operator !=(EIDN a, EIDN b)
        {
            return a.Bin != b.Bin;
        }

        public override bool Equals(object obj)
        {
            return obj is EIDN && ((EIDN)obj).Bin == Bin;
        }

        public override int GetHashCode()
        {
            return (int)Bin;
        }

        /// <summary>S-0-0032, P-0-0100.1.2 with structure instance and element.</summary>
        public override string ToString()
        {
            string st = string.Format("{0}-{1}-{2:D4}", bPParameter ? "P" : "S", usParamSet, uiIDN);
            if (uiSI != 0 || uiSE != 0)
            {
                st += string.Format(".{0}.{1}", uiSI, uiSE);
            }
            return st;
        }
    }
}
