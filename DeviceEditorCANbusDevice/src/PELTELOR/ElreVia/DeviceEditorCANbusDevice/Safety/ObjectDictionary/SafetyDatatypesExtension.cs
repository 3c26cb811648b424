/*
 * Maps CANopen data types to IEC safe type names with a 'std:' prefix and decides which data types
 * count as safety compatible.
 */
namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.ObjectDictionary
{
#region Using Directives

    using PELTELOR.ElreVia.Core.LanguageModel;
    using PELTELOR.ElreVia.DeviceEditorCANbusDevice;
    using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
#endregion

    public static class SafetyDatatypesExtension
    {
        public static string GetSafeIECType(this DataTypes dt)
        {
            // Incompatible types, and compatible types whose class has no case below, both yield
            // an empty string. Bool and Bit both map to SAFEBOOL.
            if (dt.IsSafetyCompatible())
            {
                switch (dt.GetTypeClass())
                {
                    case TypeClass.Bool:
                        return "std:SAFEBOOL";
                    case TypeClass.Bit:
                        return "std:SAFEBOOL";
                    case TypeClass.SInt:
                        return "std:SAFESINT";
                    case TypeClass.Int:
                        return "std:SAFEINT";
                    case TypeClass.DInt:
                        return "std:SAFEDINT";
                    case TypeClass.USInt:
                        return "std:SAFEUSINT";
                    case TypeClass.UInt:
                        return "std:SAFEUINT";
                    case TypeClass.UDInt:
                        return "std:SAFEUDINT";
                    case TypeClass.ULInt:
                        return "std:SAFEULINT";
                    case TypeClass.Real:
                        return "std:SAFEREAL";
                    case TypeClass.LReal:
                        return "std:SAFELREAL";
                    case TypeClass.LInt:
                        return "std:SAFELINT";
                    case TypeClass.LWord:
                        return "std:SAFELWORD";
                }
            }
            return string.Empty;
        }

        public static bool IsSafetyCompatible(this DataTypes dt)
        {
            // Works as an exclusion list: any data type not named here counts as compatible.
            return dt != DataTypes.DOMAIN && dt != DataTypes.UNICODE_STRING && dt != DataTypes.VISIBLE_STRING && dt != DataTypes.OCTET_STRING && dt != DataTypes.REAL32 && dt != DataTypes.REAL64;
        }
    }
}
