namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety
{
    using System;
    using PELTELOR.ElreVia.Core.LanguageModel;
    using PELTELOR.ElreVia.DeviceObject;

    /// <summary>
    /// The IEC elementary data types of the I/O ranges, by their names.
    /// </summary>
    public class CompilerHelper
    {
        /// <summary>The type class of an elementary IEC type name (any case), NONE for any other name.</summary>
        public static TypeClass GetClassDataType(string stDatatype)
        {
            TypeClass typeClass;
            if (stDatatype == null || !Enum.TryParse(stDatatype.Trim(), true, out typeClass) || GetSizeOfDataType(typeClass) == 0)
                return TypeClass.NONE;
            return typeClass;
        }

        /// <summary>The size in bytes of an elementary IEC type; 0 for other types.</summary>
        public static uint GetSizeOfDataType(string stDatatype)
        {
            TypeClass typeClass;
            if (stDatatype == null || !Enum.TryParse(stDatatype.Trim(), true, out typeClass))
                return 0;
            return GetSizeOfDataType(typeClass);
        }

        private static uint GetSizeOfDataType(TypeClass typeClass)
        {
            switch (typeClass)
            {
                case TypeClass.BOOL:
                case TypeClass.BYTE:
                case TypeClass.SINT:
                case TypeClass.USINT: return 1;
                case TypeClass.WORD:
                case TypeClass.INT:
                case TypeClass.UINT: return 2;
                case TypeClass.DWORD:
                case TypeClass.DINT:
                case TypeClass.UDINT:
                case TypeClass.REAL: return 4;
                case TypeClass.LWORD:
                case TypeClass.LINT:
                case TypeClass.ULINT:
                case TypeClass.LREAL: return 8;
                default: return 0;
            }
        }
    }
}
