// Stand-in for the IDE platform: the 64 bits of a constant seen as integer, floating point or
// 16-bit pieces (piece 0 is the lowest), as the code generators take constants apart.
using System.Runtime.InteropServices;

namespace PELTELOR.ElreVia.Utilities
{
    [StructLayout(LayoutKind.Explicit)]
    public struct Int64Union
    {
        [FieldOffset(0)] public long m_long;
        [FieldOffset(0)] public ulong m_ulong;
        [FieldOffset(0)] public double m_double;
        [FieldOffset(0)] public float m_float;
        [FieldOffset(0)] public int m_int;
        [FieldOffset(0)] public uint m_uint0;
        [FieldOffset(4)] public uint m_uint1;
        [FieldOffset(0)] public ushort m_ushort0;
        [FieldOffset(2)] public ushort m_ushort1;
        [FieldOffset(4)] public ushort m_ushort2;
        [FieldOffset(6)] public ushort m_ushort3;

        public static Int64Union Empty()
        {
            return new Int64Union();
        }
    }
}
