/*
 * Translates the data type enums read from GSDML descriptions (record data references, extended
 * channel add-value items, data items and unit diagnosis references) into a single PNDataType,
 * then answers questions about that type. Once a GetDataType overload has produced the type,
 * IsFloat, IsFixed, CheckIsNumeric, CheckIsDateTime and CheckIsTimeSpan classify it. GetTypeCode
 * picks a .NET storage type, whose result GetIecType turns into an IEC 61131-3 type name, and
 * GetDataTypeName and GetIOTypeUnit supply display text. All members are static and keep no state.
 * The mapping overloads throw on values they do not list, while the other methods fall back to
 * false, Object, an empty string or null.
 */
using System;
using PELTELOR.ElreVia.ProfinetIO.GSDML;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.ProfinetIO.RecordDataEditor
{
    internal class PNDataTypeConverter
    {
        /// <summary>
        /// Maps a record data reference type onto the PNDataType member of the same name, except
        /// Date and Float32Unsigned8, which are renamed. Unlisted values reach the default branch
        /// and throw, so a type newly added to the GSDML enum fails here until a case is added.
        /// </summary>
        internal static PNDataType GetDataType(RecordDataRefTypeEnumT refType)
        {
            switch (refType)
            {
                // Bit and BitArea can come only from this overload and the unit diagnosis one.
                case RecordDataRefTypeEnumT.Bit:
                    return PNDataType.Bit;
                case RecordDataRefTypeEnumT.BitArea:
                    return PNDataType.BitArea;
                case RecordDataRefTypeEnumT.Integer8:
                    return PNDataType.Integer8;
                case RecordDataRefTypeEnumT.Integer16:
                    return PNDataType.Integer16;
                case RecordDataRefTypeEnumT.Integer32:
                    return PNDataType.Integer32;
                case RecordDataRefTypeEnumT.Integer64:
                    return PNDataType.Integer64;
                case RecordDataRefTypeEnumT.Unsigned8:
                    return PNDataType.Unsigned8;
                case RecordDataRefTypeEnumT.Unsigned16:
                    return PNDataType.Unsigned16;
                case RecordDataRefTypeEnumT.Unsigned32:
                    return PNDataType.Unsigned32;
                case RecordDataRefTypeEnumT.Unsigned64:
                    return PNDataType.Unsigned64;
                case RecordDataRefTypeEnumT.Float32:
                    return PNDataType.Float32;
                case RecordDataRefTypeEnumT.Float64:
                    return PNDataType.Float64;
                // Date becomes BinaryDate, which CheckIsDateTime counts as a date-time value.
                case RecordDataRefTypeEnumT.Date:
                    return PNDataType.BinaryDate;
                case RecordDataRefTypeEnumT.TimeOfDaywithdateindication:
                    return PNDataType.TimeOfDaywithdateindication;
                case RecordDataRefTypeEnumT.TimeOfDaywithoutdateindication:
                    return PNDataType.TimeOfDaywithoutdateindication;
                case RecordDataRefTypeEnumT.TimeDifferencewithdateindication:
                    return PNDataType.TimeDifferencewithdateindication;
                case RecordDataRefTypeEnumT.TimeDifferencewithoutdateindication:
                    return PNDataType.TimeDifferencewithoutdateindication;
                case RecordDataRefTypeEnumT.NetworkTime:
                    return PNDataType.NetworkTime;
                case RecordDataRefTypeEnumT.NetworkTimeDifference:
                    return PNDataType.NetworkTimeDifference;
                case RecordDataRefTypeEnumT.VisibleString:
                    return PNDataType.VisibleString;
                case RecordDataRefTypeEnumT.OctetString:
                    return PNDataType.OctetString;
                // Unsigned8Unsigned8 keeps its name here; GetDataTypeName displays it as
                // Unsigned8+Unsigned8.
                case RecordDataRefTypeEnumT.Unsigned8Unsigned8:
                    return PNDataType.Unsigned8Unsigned8;
                // The PNDataType member is Float32Status8, yet GetDataTypeName prints it as
                // Float32+Unsigned8, so the rename does not show in displayed text.
                case RecordDataRefTypeEnumT.Float32Unsigned8:
                    return PNDataType.Float32Status8;
                case RecordDataRefTypeEnumT.Boolean:
                    return PNDataType.Boolean;
                case RecordDataRefTypeEnumT.V2:
                    return PNDataType.V2;
                case RecordDataRefTypeEnumT.L2:
                    return PNDataType.L2;
                case RecordDataRefTypeEnumT.UnicodeString8:
                    return PNDataType.UnicodeString8;
                // An enum member cannot start with a digit, so the 61131 string types carry an
                // Item prefix here, which GetDataTypeName removes for display.
                case RecordDataRefTypeEnumT.Item61131_STRING:
                    return PNDataType.Item61131_STRING;
                case RecordDataRefTypeEnumT.Item61131_WSTRING:
                    return PNDataType.Item61131_WSTRING;
                case RecordDataRefTypeEnumT.TimeStamp:
                    return PNDataType.TimeStamp;
                case RecordDataRefTypeEnumT.TimeStampDifference:
                    return PNDataType.TimeStampDifference;
                case RecordDataRefTypeEnumT.TimeStampDifferenceShort:
                    return PNDataType.TimeStampDifferenceShort;
                case RecordDataRefTypeEnumT.OctetString2Unsigned8:
                    return PNDataType.OctetString2Unsigned8;
                case RecordDataRefTypeEnumT.Unsigned16_S:
                    return PNDataType.Unsigned16_S;
                case RecordDataRefTypeEnumT.Integer16_S:
                    return PNDataType.Integer16_S;
                case RecordDataRefTypeEnumT.Unsigned8_S:
                    return PNDataType.Unsigned8_S;
                case RecordDataRefTypeEnumT.OctetString_S:
                    return PNDataType.OctetString_S;
                case RecordDataRefTypeEnumT.N2:
                    return PNDataType.N2;
                case RecordDataRefTypeEnumT.N4:
                    return PNDataType.N4;
                case RecordDataRefTypeEnumT.E2:
                    return PNDataType.E2;
                case RecordDataRefTypeEnumT.C4:
                    return PNDataType.C4;
                case RecordDataRefTypeEnumT.X2:
                    return PNDataType.X2;
                case RecordDataRefTypeEnumT.X4:
                    return PNDataType.X4;
                case RecordDataRefTypeEnumT.Unipolar216:
                    return PNDataType.Unipolar216;
                case RecordDataRefTypeEnumT.R2:
                    return PNDataType.R2;
                case RecordDataRefTypeEnumT.T2:
                    return PNDataType.T2;
                case RecordDataRefTypeEnumT.T4:
                    return PNDataType.T4;
                case RecordDataRefTypeEnumT.D2:
                    return PNDataType.D2;
                default:
                    // Reached by any enum value without a case above; the message appends the
                    // value's name, so the text shows which GSDML type lacked a mapping.
                    throw new Exception("Unhandled GSDML DataType :" + refType);
            }
        }

        /// <summary>
        /// Extended channel add-value items map only to the six integer types of 8 to 32 bits and
        /// to Float32; 64-bit integers, Float64, strings and time types go to the default branch
        /// and throw.
        /// </summary>
        internal static PNDataType GetDataType(ExtChannelAddValueDataItemTypeEnumT refType)
        {
            switch (refType)
            {
                case ExtChannelAddValueDataItemTypeEnumT.Integer8:
                    return PNDataType.Integer8;
                case ExtChannelAddValueDataItemTypeEnumT.Integer16:
                    return PNDataType.Integer16;
                case ExtChannelAddValueDataItemTypeEnumT.Integer32:
                    return PNDataType.Integer32;
                case ExtChannelAddValueDataItemTypeEnumT.Unsigned8:
                    return PNDataType.Unsigned8;
                case ExtChannelAddValueDataItemTypeEnumT.Unsigned16:
                    return PNDataType.Unsigned16;
                case ExtChannelAddValueDataItemTypeEnumT.Unsigned32:
                    return PNDataType.Unsigned32;
                case ExtChannelAddValueDataItemTypeEnumT.Float32:
                    return PNDataType.Float32;
                default:
                    throw new Exception("Unhandled GSDML DataType :" + refType);
            }
        }

        /// <summary>
        /// Data item mapping covers every record type except Bit and BitArea, and adds
        /// Float32Status8 and the two F_MessageTrailer types. As in the record overload, Date maps
        /// to BinaryDate and anything unlisted throws.
        /// </summary>
        internal static PNDataType GetDataType(DataItemTypeEnumT refType)
        {
            switch (refType)
            {
                case DataItemTypeEnumT.Integer8:
                    return PNDataType.Integer8;
                case DataItemTypeEnumT.Integer16:
                    return PNDataType.Integer16;
                case DataItemTypeEnumT.Integer32:
                    return PNDataType.Integer32;
                case DataItemTypeEnumT.Integer64:
                    return PNDataType.Integer64;
                case DataItemTypeEnumT.Unsigned8:
                    return PNDataType.Unsigned8;
                case DataItemTypeEnumT.Unsigned16:
                    return PNDataType.Unsigned16;
                case DataItemTypeEnumT.Unsigned32:
                    return PNDataType.Unsigned32;
                case DataItemTypeEnumT.Unsigned64:
                    return PNDataType.Unsigned64;
                case DataItemTypeEnumT.Float32:
                    return PNDataType.Float32;
                case DataItemTypeEnumT.Float64:
                    return PNDataType.Float64;
                case DataItemTypeEnumT.Date:
                    return PNDataType.BinaryDate;
                case DataItemTypeEnumT.TimeOfDaywithdateindication:
                    return PNDataType.TimeOfDaywithdateindication;
                case DataItemTypeEnumT.TimeOfDaywithoutdateindication:
                    return PNDataType.TimeOfDaywithoutdateindication;
                case DataItemTypeEnumT.TimeDifferencewithdateindication:
                    return PNDataType.TimeDifferencewithdateindication;
                case DataItemTypeEnumT.TimeDifferencewithoutdateindication:
                    return PNDataType.TimeDifferencewithoutdateindication;
                case DataItemTypeEnumT.NetworkTime:
                    return PNDataType.NetworkTime;
                case DataItemTypeEnumT.NetworkTimeDifference:
                    return PNDataType.NetworkTimeDifference;
                case DataItemTypeEnumT.VisibleString:
                    return PNDataType.VisibleString;
                case DataItemTypeEnumT.OctetString:
                    return PNDataType.OctetString;
                // Both Float32Status8 here and Float32Unsigned8 below land on
                // PNDataType.Float32Status8, so the two GSDML spellings cannot be told apart after
                // mapping.
                case DataItemTypeEnumT.Float32Status8:
                    return PNDataType.Float32Status8;
                // The F_MessageTrailer types come only from this overload, and none of the
                // classifiers below list them. They are therefore non-numeric, map to
                // TypeCode.Object, have no IO type unit and display as their enum names.
                case DataItemTypeEnumT.F_MessageTrailer4Byte:
                    return PNDataType.F_MessageTrailer4Byte;
                case DataItemTypeEnumT.F_MessageTrailer5Byte:
                    return PNDataType.F_MessageTrailer5Byte;
                case DataItemTypeEnumT.Unsigned8Unsigned8:
                    return PNDataType.Unsigned8Unsigned8;
                case DataItemTypeEnumT.Float32Unsigned8:
                    return PNDataType.Float32Status8;
                case DataItemTypeEnumT.Boolean:
                    return PNDataType.Boolean;
                case DataItemTypeEnumT.V2:
                    return PNDataType.V2;
                case DataItemTypeEnumT.L2:
                    return PNDataType.L2;
                case DataItemTypeEnumT.UnicodeString8:
                    return PNDataType.UnicodeString8;
                case DataItemTypeEnumT.Item61131_STRING:
                    return PNDataType.Item61131_STRING;
                case DataItemTypeEnumT.Item61131_WSTRING:
                    return PNDataType.Item61131_WSTRING;
                case DataItemTypeEnumT.TimeStamp:
                    return PNDataType.TimeStamp;
                case DataItemTypeEnumT.TimeStampDifference:
                    return PNDataType.TimeStampDifference;
                case DataItemTypeEnumT.TimeStampDifferenceShort:
                    return PNDataType.TimeStampDifferenceShort;
                case DataItemTypeEnumT.OctetString2Unsigned8:
                    return PNDataType.OctetString2Unsigned8;
                case DataItemTypeEnumT.Unsigned16_S:
                    return PNDataType.Unsigned16_S;
                case DataItemTypeEnumT.Integer16_S:
                    return PNDataType.Integer16_S;
                case DataItemTypeEnumT.Unsigned8_S:
                    return PNDataType.Unsigned8_S;
                case DataItemTypeEnumT.OctetString_S:
                    return PNDataType.OctetString_S;
                case DataItemTypeEnumT.N2:
                    return PNDataType.N2;
                case DataItemTypeEnumT.N4:
                    return PNDataType.N4;
                case DataItemTypeEnumT.E2:
                    return PNDataType.E2;
                case DataItemTypeEnumT.C4:
                    return PNDataType.C4;
                case DataItemTypeEnumT.X2:
                    return PNDataType.X2;
                case DataItemTypeEnumT.X4:
                    return PNDataType.X4;
                case DataItemTypeEnumT.Unipolar216:
                    return PNDataType.Unipolar216;
                case DataItemTypeEnumT.R2:
                    return PNDataType.R2;
                case DataItemTypeEnumT.T2:
                    return PNDataType.T2;
                case DataItemTypeEnumT.T4:
                    return PNDataType.T4;
                case DataItemTypeEnumT.D2:
                    return PNDataType.D2;
                default:
                    throw new Exception("Unhandled GSDML DataType :" + refType);
            }
        }
        /// <summary>
        /// Unit diagnosis references cover the bit types, the fixed-width integers, both floats and
        /// the two string types; date, time and composite types are not listed and throw.
        /// </summary>
        internal static PNDataType GetDataType(UnitDiagRefTypeEnumT refType)
        {
            switch (refType)
            {
                case UnitDiagRefTypeEnumT.Bit:
                    return PNDataType.Bit;
                case UnitDiagRefTypeEnumT.BitArea:
                    return PNDataType.BitArea;
                case UnitDiagRefTypeEnumT.Integer8:
                    return PNDataType.Integer8;
                case UnitDiagRefTypeEnumT.Integer16:
                    return PNDataType.Integer16;
                case UnitDiagRefTypeEnumT.Integer32:
                    return PNDataType.Integer32;
                case UnitDiagRefTypeEnumT.Integer64:
                    return PNDataType.Integer64;
                case UnitDiagRefTypeEnumT.Unsigned8:
                    return PNDataType.Unsigned8;
                case UnitDiagRefTypeEnumT.Unsigned16:
                    return PNDataType.Unsigned16;
                case UnitDiagRefTypeEnumT.Unsigned32:
                    return PNDataType.Unsigned32;
                case UnitDiagRefTypeEnumT.Unsigned64:
                    return PNDataType.Unsigned64;
                case UnitDiagRefTypeEnumT.Float32:
                    return PNDataType.Float32;
                case UnitDiagRefTypeEnumT.Float64:
                    return PNDataType.Float64;
                case UnitDiagRefTypeEnumT.VisibleString:
                    return PNDataType.VisibleString;
                case UnitDiagRefTypeEnumT.OctetString:
                    return PNDataType.OctetString;
                default:
                    throw new Exception("Unhandled GSDML DataType :" + refType);
            }
        }

        /// <summary>
        /// True for Float32 and Float64 only; E2, C4 and Unipolar216 are reported by IsFixed
        /// instead, although CheckIsNumeric also accepts them.
        /// </summary>
        internal static bool IsFloat(PNDataType dataType)
        {
            if (dataType == PNDataType.Float32 || dataType == PNDataType.Float64)
                return true;
            return false;
        }
        /// <summary>
        /// Returns true for E2, C4 and Unipolar216, whose GetTypeCode storage is Int16, Int32 and
        /// UInt16 respectively; every other type gives false, including both float types.
        /// </summary>
        internal static bool IsFixed(PNDataType dataType)
        {
            switch (dataType)
            {
                case PNDataType.E2:
                case PNDataType.C4:
                case PNDataType.Unipolar216:
                    return true;

                default:
                    return false;
            }
        }
        /// <summary>
        /// Counts as numeric: the plain integer and float types, the profile types N2 through
        /// Unipolar216, and Bit and BitArea. Boolean, V2, L2 and the _S types return false even
        /// though GetTypeCode gives them integer storage, so the two methods do not agree on what
        /// holds a number.
        /// </summary>
        internal static bool CheckIsNumeric(PNDataType dataType)
        {
            switch (dataType)
            {
                case PNDataType.Integer8:
                case PNDataType.Integer16:
                case PNDataType.Integer32:
                case PNDataType.Integer64:
                case PNDataType.Unsigned8:
                case PNDataType.Unsigned16:
                case PNDataType.Unsigned32:
                case PNDataType.Unsigned64:
                case PNDataType.Float32:
                case PNDataType.Float64:
                case PNDataType.N2:
                case PNDataType.N4:
                case PNDataType.R2:
                case PNDataType.T2:
                case PNDataType.T4:
                case PNDataType.D2:
                case PNDataType.E2:
                case PNDataType.C4:
                case PNDataType.X2:
                case PNDataType.X4:
                case PNDataType.Unipolar216:
                    return true;

                // Bit and BitArea count as numeric, and GetTypeCode stores both as UInt16.
                case PNDataType.Bit:
                case PNDataType.BitArea:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Chooses the .NET TypeCode that holds a value. Profile types take their width from the
        /// digit, 2 giving 16 bits and 4 giving 32. N, X, E and C are signed, while R, T, D, V and
        /// L are unsigned. Boolean is stored as a byte. Strings, dates, timestamps and composite
        /// pairs fall to Object.
        /// </summary>
        internal static TypeCode GetTypeCode(PNDataType dataType)
        {
            switch (dataType)
            {
                case PNDataType.Integer8:
                    return TypeCode.SByte;
                case PNDataType.Integer16:
                    return TypeCode.Int16;
                case PNDataType.Integer32:
                    return TypeCode.Int32;
                case PNDataType.Integer64:
                    return TypeCode.Int64;
                case PNDataType.Unsigned8:
                    return TypeCode.Byte;
                case PNDataType.Unsigned16:
                    return TypeCode.UInt16;
                case PNDataType.Unsigned32:
                    return TypeCode.UInt32;
                case PNDataType.Unsigned64:
                    return TypeCode.UInt64;
                case PNDataType.Float32:
                    return TypeCode.Single;
                case PNDataType.Float64:
                    return TypeCode.Double;
                case PNDataType.N2:
                    return TypeCode.Int16;
                case PNDataType.N4:
                    return TypeCode.Int32;
                case PNDataType.X2:
                    return TypeCode.Int16;
                case PNDataType.X4:
                    return TypeCode.Int32;
                case PNDataType.R2:
                    return TypeCode.UInt16;
                case PNDataType.T2:
                    return TypeCode.UInt16;
                case PNDataType.T4:
                    return TypeCode.UInt32;
                case PNDataType.D2:
                    return TypeCode.UInt16;
                case PNDataType.E2:
                    return TypeCode.Int16;
                case PNDataType.C4:
                    return TypeCode.Int32;
                case PNDataType.Unipolar216:
                    return TypeCode.UInt16;
                case PNDataType.Boolean:
                    return TypeCode.Byte;
                case PNDataType.V2:
                    return TypeCode.UInt16;
                case PNDataType.L2:
                    return TypeCode.UInt16;
                case PNDataType.Unsigned16_S:
                    return TypeCode.UInt16;
                case PNDataType.Integer16_S:
                    return TypeCode.Int16;
                case PNDataType.Unsigned8_S:
                    return TypeCode.Byte;
                // Of the timestamp types only the short difference has a scalar, held in an Int64;
                // TimeStamp and TimeStampDifference fall through to Object.
                case PNDataType.TimeStampDifferenceShort:
                    return TypeCode.Int64;
                case PNDataType.Bit:
                case PNDataType.BitArea:
                    return TypeCode.UInt16;
                // Object marks a type without a single scalar storage, and GetIecType turns it
                // into an empty string.
                default:
                    return TypeCode.Object;
            }
        }

        /// <summary>
        /// Maps a storage TypeCode to an IEC 61131-3 elementary type name with a std: prefix.
        /// Example: PNDataType.X4 gives TypeCode.Int32, which gives "std:DINT"; PNDataType.Boolean
        /// gives Byte and therefore "std:USINT".
        /// </summary>
        internal static string GetIecType(TypeCode typeCode)
        {
            switch (typeCode)
            {
                case TypeCode.SByte:
                    return "std:SINT";
                case TypeCode.Int16:
                    return "std:INT";
                case TypeCode.Int32:
                    return "std:DINT";
                case TypeCode.Int64:
                    return "std:LINT";
                case TypeCode.Byte:
                    return "std:USINT";
                case TypeCode.UInt16:
                    return "std:UINT";
                case TypeCode.UInt32:
                    return "std:UDINT";
                case TypeCode.UInt64:
                    return "std:ULINT";
                case TypeCode.Single:
                    return "std:REAL";
                case TypeCode.Double:
                    return "std:LREAL";
                // Any other code, including Object from GetTypeCode's default, yields String.Empty
                // rather than null, unlike GetIOTypeUnit.
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// True for BinaryDate, both TimeOfDay types and NetworkTime; the TimeStamp types are not
        /// counted, and the difference types are left to CheckIsTimeSpan.
        /// </summary>
        internal static bool CheckIsDateTime(PNDataType dataType)
        {
            switch (dataType)
            {
                case PNDataType.BinaryDate:
                case PNDataType.TimeOfDaywithdateindication:
                case PNDataType.TimeOfDaywithoutdateindication:
                case PNDataType.NetworkTime:
                    return true;

                default:
                    return false;
            }
        }

        internal static bool CheckIsTimeSpan(PNDataType dataType)
        {
            // Durations are the two TimeDifference types and NetworkTimeDifference; the TimeStamp
            // difference types are not included, and no type is both a date-time and a time span
            // here.
            if (dataType == PNDataType.TimeDifferencewithdateindication || dataType == PNDataType.TimeDifferencewithoutdateindication || dataType == PNDataType.NetworkTimeDifference)
                return true;
            return false;
        }

        /// <summary>
        /// Gives unit text for IO display: a fixed "UnicodeString8" for Boolean, UnicodeString8, V2
        /// and L2, the display name for the _S and profile types, and null for everything else, so
        /// callers must check for null. Example: Unipolar216 gives "Unipolar2.16", and N2 gives
        /// "N2".
        /// </summary>
        internal static string GetIOTypeUnit(PNDataType dataType)
        {
            switch (dataType)
            {
                // Boolean, V2 and L2 get the UnicodeString8 unit text rather than their own names.
                case PNDataType.Boolean:
                    return "UnicodeString8";
                case PNDataType.Unsigned16_S:
                    return GetDataTypeName(dataType);
                case PNDataType.Integer16_S:
                    return GetDataTypeName(dataType);
                case PNDataType.Unsigned8_S:
                    return GetDataTypeName(dataType);
                case PNDataType.OctetString_S:
                    return GetDataTypeName(dataType);
                case PNDataType.UnicodeString8:
                    return "UnicodeString8";
                case PNDataType.V2:
                    return "UnicodeString8";
                case PNDataType.L2:
                    return "UnicodeString8";
                case PNDataType.N2:
                    return GetDataTypeName(dataType);
                case PNDataType.N4:
                    return GetDataTypeName(dataType);
                case PNDataType.R2:
                    return GetDataTypeName(dataType);
                case PNDataType.T2:
                    return GetDataTypeName(dataType);
                case PNDataType.T4:
                    return GetDataTypeName(dataType);
                case PNDataType.D2:
                    return GetDataTypeName(dataType);
                case PNDataType.E2:
                    return GetDataTypeName(dataType);
                case PNDataType.C4:
                    return GetDataTypeName(dataType);
                case PNDataType.X2:
                    return GetDataTypeName(dataType);
                case PNDataType.X4:
                    return GetDataTypeName(dataType);
                case PNDataType.Unipolar216:
                    return GetDataTypeName(dataType);
                // Null, not an empty string, marks types without an IO unit, including the plain
                // integers and floats.
                default:
                    return null;
            }
        }
        /// <summary>
        /// Turns a PNDataType into display text. The listed cases rewrite names a C# enum member
        /// cannot spell, because identifiers cannot start with a digit or contain '+' or '.'. For
        /// example, Item61131_WSTRING gives "61131_WSTRING" and Float32Status8 gives
        /// "Float32+Unsigned8".
        /// </summary>
        internal static string GetDataTypeName(PNDataType dataType)
        {
            switch (dataType)
            {
                case PNDataType.Item61131_STRING:
                    return "61131_STRING";
                case PNDataType.Item61131_WSTRING:
                    return "61131_WSTRING";
                case PNDataType.Unsigned8Unsigned8:
                    return "Unsigned8+Unsigned8";
                case PNDataType.Float32Status8:
                    return "Float32+Unsigned8";
                case PNDataType.OctetString2Unsigned8:
                    return "OctetString2+Unsigned8";
                case PNDataType.Unipolar216:
                    return "Unipolar2.16";

                default:
                    // Every other type prints as its enum member name through ToString, so
                    // Integer16 gives "Integer16"; a value outside the enum would print as its
                    // number.
                    return dataType.ToString(); ;
            }
        }
    }
}
