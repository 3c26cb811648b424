namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined
{
    /// <summary>
    /// The IEC ROR and ROL operators: rotate the lowest <c>width</c> bits of a value by
    /// <c>count</c> places; the bits above the width are dropped. The checksums of the generated
    /// structures call ror(value, 2, 32) on each member and ror(sum, 3, 32) on the running sum.
    /// </summary>
    public class __Rotate
    {
        public static long ror(long value, int count, int width)
        {
            ulong mask = width >= 64 ? ulong.MaxValue : (1UL << width) - 1;
            ulong v = (ulong)value & mask;
            count = ((count % width) + width) % width;
            if (count == 0) return (long)v;
            return (long)(((v >> count) | (v << (width - count))) & mask);
        }

        public static long rol(long value, int count, int width)
        {
            return ror(value, width - ((count % width) + width) % width, width);
        }
    }
}
