// Stand-in for the IDE platform: the 32 bits of a constant seen as integer, floating point or
// 16-bit pieces (piece 0 is the lower), as the code generators take constants apart.
using System.Runtime.InteropServices;

namespace PELTELOR.ElreVia.Utilities
{
    [StructLayout(LayoutKind.Explicit)]
    public struct Int32Union
    {
        [FieldOffset(0)] public int m_int;
        [FieldOffset(0)] public uint m_uint;
        [FieldOffset(0)] public float m_float;
        [FieldOffset(0)] public ushort m_ushort0;
        [FieldOffset(2)] public ushort m_ushort1;

        public static Int32Union Empty()
        {
            return new Int32Union();
        }
    }
}
