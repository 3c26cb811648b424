// Stand-in for the IDE platform: bit helpers of the code generators (bit fields of instruction
// words, ranges of immediates, alignment, byte swap).
namespace PELTELOR.ElreVia.Utilities
{
    public static class BitHelper
    {
        /// <summary>The nLength bits from bit nPosition on, shifted down.</summary>
        public static uint GetBits(uint ui, int nPosition, int nLength)
        {
            return nLength >= 32 ? ui >> nPosition : (ui >> nPosition) & ((1u << nLength) - 1);
        }

        public static uint GetBit(uint ui, int nPosition)
        {
            return (ui >> nPosition) & 1u;
        }

        /// <summary>Puts the low nLength bits of uiValue at bit nPosition of ui.</summary>
        public static void SetBits(ref uint ui, int nPosition, int nLength, uint uiValue)
        {
            uint uiMask = nLength >= 32 ? uint.MaxValue : (1u << nLength) - 1;
            ui = (ui & ~(uiMask << nPosition)) | ((uiValue & uiMask) << nPosition);
        }

        public static void SetBit(ref uint ui, int nPosition, bool bSet)
        {
            if (bSet)
                ui |= 1u << nPosition;
            else
                ui &= ~(1u << nPosition);
        }

        /// <summary>True when nValue is representable as a two's-complement number of nBits bits.</summary>
        public static bool FitsInSigned(int nValue, int nBits)
        {
            long lMin = -(1L << (nBits - 1));
            long lMax = (1L << (nBits - 1)) - 1;
            return nValue >= lMin && nValue <= lMax;
        }

        public static bool FitsInUnsigned(uint ui, int nBits)
        {
            return nBits >= 32 || ui < (1u << nBits);
        }

        /// <summary>True for a power of two; nShift is then its exponent.</summary>
        public static bool IsPowerOfTwo(ulong ul, out int nShift)
        {
            nShift = 0;
            if (ul == 0 || (ul & (ul - 1)) != 0)
                return false;
            while ((ul >>= 1) != 0)
                nShift++;
            return true;
        }

        /// <summary>Rounds uiValue up to the next multiple of uiAlignment.</summary>
        public static uint Align(uint uiValue, uint uiAlignment)
        {
            if (uiAlignment == 0)
                return uiValue;
            return (uiValue + uiAlignment - 1) / uiAlignment * uiAlignment;
        }

        /// <summary>Reverses the byte order of a 32-bit word.</summary>
        public static uint Swap(uint ui)
        {
            return (ui >> 24) | ((ui >> 8) & 0xFF00u) | ((ui << 8) & 0xFF0000u) | (ui << 24);
        }
    }
}
