// Stand-in for the IDE platform: the integer, signed, real and boolean type classes of IEC 61131-3.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class TypeInfo : ITypeInfo3
    {
        public bool IsInteger(TypeClass typeClass)
        {
            switch (typeClass)
            {
                case TypeClass.BYTE: case TypeClass.WORD: case TypeClass.DWORD: case TypeClass.LWORD:
                case TypeClass.SINT: case TypeClass.USINT: case TypeClass.INT: case TypeClass.UINT:
                case TypeClass.DINT: case TypeClass.UDINT: case TypeClass.LINT: case TypeClass.ULINT:
                    return true;
                default:
                    return false;
            }
        }

        public bool IsSigned(TypeClass typeClass)
        {
            return typeClass == TypeClass.SINT || typeClass == TypeClass.INT || typeClass == TypeClass.DINT || typeClass == TypeClass.LINT;
        }

        /// <summary>The bits of an integer type (BOOL 1), 0 for another type.</summary>
        private static int Bits(TypeClass typeClass)
        {
            switch (typeClass)
            {
                case TypeClass.BOOL: return 1;
                case TypeClass.SINT: case TypeClass.USINT: case TypeClass.BYTE: return 8;
                case TypeClass.INT: case TypeClass.UINT: case TypeClass.WORD: return 16;
                case TypeClass.DINT: case TypeClass.UDINT: case TypeClass.DWORD: return 32;
                case TypeClass.LINT: case TypeClass.ULINT: case TypeClass.LWORD: return 64;
            }
            return 0;
        }

        public ulong GetTypeRangeHigh(TypeClass typeClass)
        {
            int nBits = Bits(typeClass) - (IsSigned(typeClass) ? 1 : 0);
            return nBits >= 64 ? ulong.MaxValue : (1UL << nBits) - 1;
        }

        public long GetTypeRangeLow(TypeClass typeClass)
        {
            return IsSigned(typeClass) ? (Bits(typeClass) >= 64 ? long.MinValue : -(1L << (Bits(typeClass) - 1))) : 0;
        }

        public bool IsReal(TypeClass typeClass)
        {
            return typeClass == TypeClass.REAL || typeClass == TypeClass.LREAL;
        }

        public bool IsNumber(TypeClass typeClass)
        {
            return IsInteger(typeClass) || IsReal(typeClass);
        }

        public bool IsBoolean(TypeClass typeClass)
        {
            return typeClass == TypeClass.BOOL;
        }
    }
}
