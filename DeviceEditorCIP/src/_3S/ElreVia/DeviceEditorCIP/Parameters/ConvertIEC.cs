/*
 * Helpers that move values between IEC text and .NET values, using one shared parser and one
 * shared formatter from the language model manager. The numeric parsers read the text as an IEC
 * integer literal and then convert the result with IConvertible.ToType. TryParseString and
 * TryParseBool read string and boolean literals. GetTypeClass classifies a type declaration, and
 * Format uses it to choose how a parameter value is written back as IEC text. Every Try method
 * reports failure through its return value and a default out value instead of throwing.
 */
using System;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorCIP.Parameters
{
    class ConvertIEC
    {
         /// <summary>
         /// Both converters are created once, when the type is first used, and are shared by all
         /// calls; the formatter uses DisplayMode.SafeText.
         /// </summary>
         static IConverterFromIEC fromIEC = APEnvironment.LanguageModelMgr.GetConverterFromIEC();
         static IConverterToIEC toIEC = APEnvironment.LanguageModelMgr.GetConverterToIEC(true, true, DisplayMode.SafeText);

        /// <summary>
        /// Any exception is caught and gives false with default(T). This covers parse failures and
        /// values that do not fit T, such as 300 for byte.
        /// </summary>
        public static bool TryParseNumeric<T>(string stIEC, out T numericValue)
            where T : IConvertible
        {
            try
            {
                object result;
                TypeClass tc;
                fromIEC.GetInteger(stIEC, out result, out tc);
                if(result is IConvertible)
                {
                    IConvertible numObj = (result as IConvertible);
                    numericValue = (T)numObj.ToType(typeof(T), null);
                    return true;
                }
                else
                {
                    numericValue = default(T);
                    return false;
                }
            }
            catch
            {
                numericValue = default(T);
                return false;
            }
        }

        /// <summary>
        /// Works like the two-argument overload, but sets overflow to true only when the parsed
        /// integer does not fit T (for example 300 into byte). Text that cannot be parsed, or a
        /// non-convertible result, gives false with overflow false.
        /// </summary>
        public static bool TryParseNumeric<T>(string stIEC, out T numericValue, out bool overflow)
            where T : IConvertible
        {
            try
            {
                object result;
                TypeClass tc;
                fromIEC.GetInteger(stIEC, out result, out tc);
                if (result is IConvertible)
                {
                    IConvertible numObj = (result as IConvertible);
                    try
                    {
                        numericValue = (T)numObj.ToType(typeof(T), null);
                        overflow = false;
                        return true;
                    }
                    catch(OverflowException)
                    {
                        numericValue = default(T);
                        overflow = true;
                        return false;
                    }
                }
                else
                {
                    numericValue = default(T);
                    overflow = false;
                    return false;
                }
            }
            catch
            {
                numericValue = default(T);
                overflow = false;
                return false;
            }
        }

        /// <summary>
        /// Non-generic form for a target type known only at run time; on failure numericValue is
        /// null.
        /// </summary>
        public static bool TryParseNumeric(string stIEC, Type type , out object numericValue)
        {
            try
            {
                object result;
                TypeClass tc;
                fromIEC.GetInteger(stIEC, out result, out tc);
                if (result is IConvertible)
                {
                    IConvertible numObj = (result as IConvertible);
                    numericValue = numObj.ToType(type, null);
                    return true;
                }
                else
                {
                    numericValue = null;
                    return false;
                }
            }
            catch
            {
                numericValue = null;
                return false;
            }
        }

        /// <summary>
        /// Converts an already parsed value, without any IEC parsing. Values that are not
        /// IConvertible, and failed conversions, give false and null.
        /// </summary>
        public static bool TryConvert(object obj, Type targetType, out object objectValue)
        {
            try
            {
                if (obj is IConvertible)
                {
                    IConvertible objTmp = (obj as IConvertible);
                    objectValue = objTmp.ToType(targetType, null);
                    return true;
                }
                else
                {
                    objectValue = null;
                    return false;
                }
            }
            catch
            {
                objectValue = null;
                return false;
            }
        }


        /// <summary>
        /// Parses typeString as an IEC type declaration and returns its type class. If no parser is
        /// created, or any exception is thrown while parsing, the result is TypeClass.NONE.
        /// </summary>
        public static TypeClass GetTypeClass(string typeString)
        {
            IScanner obj = APEnvironment.LanguageModelMgr.CreateScanner(typeString, false, false, false, false);
            IParser parser = APEnvironment.LanguageModelMgr.CreateParser(obj) as IParser;
            try
            {
                if (parser != null)
                {
                    ICompiledType typ = parser.ParseTypeDeclaration();
                    bool b = typ.IsInteger;
                    if (typ != null)
                        return typ.Class;
                }
            }
            catch (Exception)
            {
            }
            return TypeClass.NONE;
        }

        public static bool TryParseString(string stIEC, out string stValue)
        {
            // Only text that starts and ends with a single quote is accepted. For example "'abc'"
            // gives "abc" and "''" gives an empty string, while "'" fails because it is shorter
            // than two characters. Characters between the quotes are returned unchanged.
            if(stIEC !=null && stIEC.Length >= 2 && stIEC.StartsWith("'") && stIEC.EndsWith("'"))
            {
                stValue = stIEC.Substring(1, stIEC.Length - 2);
                return true;
            }
            else
            {
                stValue = null;
                return false;
            }
        }

        public static bool TryParseBool(string stIEC, out bool bValue)
        {
            try
            {
               // Any text the converter rejects makes the method return false with bValue false.
               bValue = fromIEC.GetBoolean(stIEC);
                return true;
            }
            catch
            {
                bValue = false;
                return false;
            }
        }

        /// <summary>
        /// The parameter's BaseType decides the format. STRING values become single-byte IEC string
        /// literals and BOOL values become IEC boolean text. For BOOL, propertyValue must be a
        /// boxed bool. All other types use plain ToString.
        /// </summary>
        internal static string Format(object propertyValue, IParameter param)
        {
            TypeClass tc = GetTypeClass(param.BaseType);
            if (tc == TypeClass.STRING)
                return toIEC.GetSingleByteString(propertyValue.ToString());
            else if (tc == TypeClass.BOOL)
                return toIEC.GetBoolean((bool)propertyValue);
            else 
               return propertyValue.ToString();        
        }
    }
}
