// Stand-in for the IDE platform: a source position as one number, the line id in the high bits and
// the offset in the line in the low 16 bits.
namespace PELTELOR.ElreVia.Utilities
{
    public static class PositionHelper
    {
        public static long CombinePosition(long nLineId, short nOffset)
        {
            return (nLineId << 16) | (ushort)nOffset;
        }

        public static void SplitPosition(long nPosition, out long nLineId, out short nOffset)
        {
            nLineId = nPosition >> 16;
            nOffset = (short)(nPosition & 0xFFFF);
        }
    }
}
