namespace PELTELOR.ElreVia.DeviceEditorCIP.Extensions
{
    /// <summary>
    /// Bit copies between byte buffers (bit 0 is the lowest bit of the first byte).
    /// </summary>
    public static class ByteArrayExtensions
    {
        /// <summary>
        /// Copies bitLength bits from the source, starting at its bit sourceStartBit, into the
        /// destination at its bit destStartBit; the other bits of the destination stay.
        /// </summary>
        public static void BitCopyTo(this byte[] source, int sourceStartBit, byte[] destination, int destStartBit, int bitLength)
        {
            for (int i = 0; i < bitLength; i++)
            {
                int iSrc = sourceStartBit + i;
                int iDst = destStartBit + i;
                bool bSet = (source[iSrc / 8] & (1 << (iSrc % 8))) != 0;
                if (bSet)
                    destination[iDst / 8] |= (byte)(1 << (iDst % 8));
                else
                    destination[iDst / 8] &= (byte)~(1 << (iDst % 8));
            }
        }
    }
}
