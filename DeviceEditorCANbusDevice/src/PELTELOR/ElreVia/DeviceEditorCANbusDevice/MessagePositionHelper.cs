namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice
{
    /// <summary>
    /// Packs the position of a message on an editor page into the message's long position: the
    /// page's identifier byte above a 32-bit position on the page.
    /// </summary>
    public static class MessagePositionHelper
    {
        public static long EncodePosition(byte orderByte, uint pagePos)
        {
            return ((long)orderByte << 32) | pagePos;
        }

        /// <summary>False for a negative position, which no page encodes.</summary>
        public static bool DecodePosition(long lPosition, out byte orderByte, out uint pagePos)
        {
            orderByte = (byte)(lPosition >> 32);
            pagePos = (uint)lPosition;
            return lPosition >= 0;
        }
    }
}
