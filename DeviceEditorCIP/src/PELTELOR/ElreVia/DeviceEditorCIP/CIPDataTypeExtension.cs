/*
 * Sorts the CIP elementary data types into signed, unsigned, bit-string, string and real groups,
 * and gives the size in bits of one value, the type's name text and its IEC type class. Each
 * method is a pure lookup on the enum value; a type a method does not list gives false, 0 or
 * TypeClass.NONE.
 */
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.DeviceEditorCIP
{
    /// <summary>
    /// Classes of the CIP elementary data types and their IEC counterparts.
    /// </summary>
    public static class CIPDataTypeExtension
    {
        public static bool IsSignedNumeric(this CIPDataType type)
        {
            return type == CIPDataType.SINT || type == CIPDataType.INT || type == CIPDataType.DINT || type == CIPDataType.LINT;
        }

        public static bool IsUnsignedNumeric(this CIPDataType type)
        {
            return type == CIPDataType.USINT || type == CIPDataType.UINT || type == CIPDataType.UDINT || type == CIPDataType.ULINT;
        }

        public static bool IsBitString(this CIPDataType type)
        {
            // BOOL counts as a bit string here, not as a numeric type, while GetBitSize still
            // gives it a single bit.
            return type == CIPDataType.BOOL || type == CIPDataType.BYTE || type == CIPDataType.WORD || type == CIPDataType.DWORD || type == CIPDataType.LWORD;
        }

        public static bool IsString(this CIPDataType type)
        {
            return type == CIPDataType.STRING || type == CIPDataType.WSTRING || type == CIPDataType.SSTRING;
        }

        public static bool IsReal(this CIPDataType type)
        {
            return type == CIPDataType.REAL || type == CIPDataType.LREAL;
        }

        /// <summary>
        /// The size of one value in bits (a string counts its length prefix only; BOOL is one bit).
        /// </summary>
        public static int GetBitSize(this CIPDataType type)
        {
            switch (type)
            {
                case CIPDataType.BOOL: return 1;
                // SSTRING gives 8 while STRING and WSTRING give 16, so two strings of any length
                // differ in size only by their type.
                case CIPDataType.SINT: case CIPDataType.USINT: case CIPDataType.BYTE: case CIPDataType.SSTRING: return 8;
                case CIPDataType.INT: case CIPDataType.UINT: case CIPDataType.WORD: case CIPDataType.STRING: case CIPDataType.WSTRING: return 16;
                case CIPDataType.DINT: case CIPDataType.UDINT: case CIPDataType.DWORD: case CIPDataType.REAL: return 32;
                case CIPDataType.LINT: case CIPDataType.ULINT: case CIPDataType.LWORD: case CIPDataType.LREAL: return 64;
                // Any other enum value gives 0, so a sum of sizes silently leaves such a type out.
                default: return 0;
            }
        }

        /// <summary>The name of the type as the EDS file and the IEC code write it ("DINT").</summary>
        public static string ToDataTypeString(this CIPDataType type)
        {
            // The text is the enum member name, so renaming a member changes what this returns;
            // DINT gives "DINT".
            return type.ToString();
        }

        public static TypeClass GetTypeClass(this CIPDataType type)
        {
            switch (type)
            {
                case CIPDataType.BOOL: return TypeClass.BOOL;
                case CIPDataType.SINT: return TypeClass.SINT;
                case CIPDataType.INT: return TypeClass.INT;
                case CIPDataType.DINT: return TypeClass.DINT;
                case CIPDataType.LINT: return TypeClass.LINT;
                case CIPDataType.USINT: return TypeClass.USINT;
                case CIPDataType.UINT: return TypeClass.UINT;
                case CIPDataType.UDINT: return TypeClass.UDINT;
                case CIPDataType.ULINT: return TypeClass.ULINT;
                case CIPDataType.REAL: return TypeClass.REAL;
                case CIPDataType.LREAL: return TypeClass.LREAL;
                // SSTRING and STRING both map to STRING, so the IEC type class cannot tell them
                // apart, although GetBitSize can.
                case CIPDataType.STRING: case CIPDataType.SSTRING: return TypeClass.STRING;
                case CIPDataType.WSTRING: return TypeClass.WSTRING;
                case CIPDataType.BYTE: return TypeClass.BYTE;
                case CIPDataType.WORD: return TypeClass.WORD;
                case CIPDataType.DWORD: return TypeClass.DWORD;
                case CIPDataType.LWORD: return TypeClass.LWORD;
                // Types without an IEC counterpart here give NONE, which a caller can test for.
                default: return TypeClass.NONE;
            }
        }
    }
}
