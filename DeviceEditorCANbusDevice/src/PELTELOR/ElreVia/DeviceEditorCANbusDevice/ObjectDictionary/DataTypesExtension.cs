using System;
using System.Globalization;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
    /// <summary>
    /// What the object dictionary needs to know of a CANopen data type: its IEC type, its size, and
    /// whether it can be mapped into a PDO.
    /// </summary>
    public static class DataTypesExtension
    {
        /// <summary>
        /// The IEC type class of the data type; types without an IEC counterpart (DOMAIN) give NONE.
        /// </summary>
        public static TypeClass GetTypeClass(this DataTypes dt)
        {
            switch (dt)
            {
                case DataTypes.BOOLEAN: return TypeClass.Bool;
                case DataTypes.INTEGER8: return TypeClass.SInt;
                case DataTypes.INTEGER16: return TypeClass.Int;
                case DataTypes.INTEGER24:
                case DataTypes.INTEGER32: return TypeClass.DInt;
                case DataTypes.INTEGER40:
                case DataTypes.INTEGER48:
                case DataTypes.INTEGER56:
                case DataTypes.INTEGER64: return TypeClass.LInt;
                case DataTypes.UNSIGNED8: return TypeClass.USInt;
                case DataTypes.UNSIGNED16: return TypeClass.UInt;
                case DataTypes.UNSIGNED24:
                case DataTypes.UNSIGNED32: return TypeClass.UDInt;
                case DataTypes.UNSIGNED40:
                case DataTypes.UNSIGNED48:
                case DataTypes.UNSIGNED56:
                case DataTypes.UNSIGNED64: return TypeClass.ULInt;
                case DataTypes.REAL32: return TypeClass.Real;
                case DataTypes.REAL64: return TypeClass.LReal;
                case DataTypes.VISIBLE_STRING:
                case DataTypes.OCTET_STRING: return TypeClass.STRING;
                case DataTypes.UNICODE_STRING: return TypeClass.WSTRING;
                case DataTypes.TIME_OF_DAY: return TypeClass.TimeOfDay;
                case DataTypes.TIME_DIFFERENCE: return TypeClass.Time;
                default: return TypeClass.NONE;
            }
        }

        /// <summary>
        /// The IEC type classes a variable mapped to an object of this data type may have: the
        /// signed and unsigned integers and the bit string of the same size, or the type itself.
        /// </summary>
        public static TypeClass[] GetCompatibleTypeClass(this DataTypes dt)
        {
            TypeClass typeClass = dt.GetTypeClass();
            switch (typeClass)
            {
                case TypeClass.Bool: return new[] { TypeClass.Bool, TypeClass.Bit };
                case TypeClass.SInt:
                case TypeClass.USInt: return new[] { TypeClass.SInt, TypeClass.USInt, TypeClass.Byte };
                case TypeClass.Int:
                case TypeClass.UInt: return new[] { TypeClass.Int, TypeClass.UInt, TypeClass.Word };
                case TypeClass.DInt:
                case TypeClass.UDInt: return new[] { TypeClass.DInt, TypeClass.UDInt, TypeClass.DWord };
                case TypeClass.LInt:
                case TypeClass.ULInt: return new[] { TypeClass.LInt, TypeClass.ULInt, TypeClass.LWord };
                default: return new[] { typeClass };
            }
        }

        /// <summary>
        /// The size of a value of the data type in bytes; strings and domains have no fixed size
        /// and give 0.
        /// </summary>
        public static uint GetDataTypeSize(this DataTypes dt)
        {
            switch (dt)
            {
                case DataTypes.BOOLEAN:
                case DataTypes.INTEGER8:
                case DataTypes.UNSIGNED8: return 1;
                case DataTypes.INTEGER16:
                case DataTypes.UNSIGNED16: return 2;
                case DataTypes.INTEGER24:
                case DataTypes.UNSIGNED24: return 3;
                case DataTypes.INTEGER32:
                case DataTypes.UNSIGNED32:
                case DataTypes.REAL32: return 4;
                case DataTypes.INTEGER40:
                case DataTypes.UNSIGNED40: return 5;
                case DataTypes.INTEGER48:
                case DataTypes.UNSIGNED48:
                case DataTypes.TIME_OF_DAY:
                case DataTypes.TIME_DIFFERENCE: return 6;
                case DataTypes.INTEGER56:
                case DataTypes.UNSIGNED56: return 7;
                case DataTypes.INTEGER64:
                case DataTypes.UNSIGNED64:
                case DataTypes.REAL64: return 8;
                default: return 0;
            }
        }

        /// <summary>
        /// Strings, domains and the time types cannot be mapped into a PDO.
        /// </summary>
        public static bool IsPDOMappingCompatible(this DataTypes dt)
        {
            return dt.GetDataTypeSize() > 0 && dt != DataTypes.TIME_OF_DAY && dt != DataTypes.TIME_DIFFERENCE;
        }

        /// <summary>
        /// The IEC type of a variable for the data type, qualified by the standard namespace
        /// ("std:UINT"); empty where the data type has none.
        /// </summary>
        public static string GetIECType(this DataTypes dt)
        {
            TypeClass typeClass = dt.GetTypeClass();
            if (typeClass == TypeClass.NONE)
                return string.Empty;
            return "std:" + typeClass.ToString().ToUpperInvariant();
        }

        /// <summary>
        /// Reads a data type from its name ("UNSIGNED8") or from its number, decimal or hex with
        /// a "0x" prefix as EDS files write it ("0x0005"). Throws on any other text.
        /// </summary>
        public static DataTypes ParseString(string stValue)
        {
            string st = (stValue ?? string.Empty).Trim();
            if (st.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                return (DataTypes)int.Parse(st.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            int nValue;
            if (int.TryParse(st, NumberStyles.Integer, CultureInfo.InvariantCulture, out nValue))
                return (DataTypes)nValue;
            return (DataTypes)Enum.Parse(typeof(DataTypes), st, true);
        }
    }
}
