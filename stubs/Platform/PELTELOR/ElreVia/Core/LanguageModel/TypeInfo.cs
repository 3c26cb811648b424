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
