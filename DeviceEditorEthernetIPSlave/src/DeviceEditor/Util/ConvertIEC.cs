using System;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditor.Util
{
    /// <summary>
    /// Collection of conversion rules from IEC data types to .NET data types
    /// </summary>
    internal class ConvertIEC
    {
        #region helper
        /// <summary>
        /// Created once, when the class is first used. A failure here surfaces as a
        /// TypeInitializationException on every later call.
        /// </summary>
        static IConverterFromIEC fromIEC = SystemInstances.LanguageModelMgr.GetConverterFromIEC();
        /// <summary>
        /// Numbers produced by toIEC are shown in decimal.
        /// </summary>
        static IConverterToIEC toIEC = SystemInstances.LanguageModelMgr.GetConverterToIEC(true, true, DisplayMode.Decimal);

        /// <summary>
        /// Tries to convert an IEC value to a .NET datatype obtaining only the value without quotes and '#'
        /// </summary>
        /// <remarks>
        /// The IEC value contains the prefix type and quotes like "DWORD#16#FF"? while parsing to python datatypes requires the value part without type information and quotes: "0xFF". 
        /// The part between the '#' will be evaluated: "016#FF" derived from IEC to python this is ultimately parsed by python 'eval'.
        /// </remarks>
        /// <param name="stIEC">IEC data string like "WORD#16#FF"  or " 'abcd' " </param>
        /// <param name="numericValue">Null if not possible, othwerwise the value presented by python datatype</param>
        /// <returns>True if parsing the IEC type and value to the .NET datatype was possible</returns>
        public static bool TryParseNumeric<T>(String stIEC, out T numericValue) where T : System.IConvertible
        {
            object value;
            TypeClass typeClass = TypeClass.TYPE_ANY;
            try
            {
                value = null;
                // The language model resolves both the IEC text and its type class. typeClass
                // starts as TYPE_ANY and is not checked afterwards.
                fromIEC.GetInteger(stIEC, ref value, ref typeClass);
                if (value is IConvertible)
                {
                    IConvertible convertible = value as IConvertible;
                    // ToType range-checks the value, so converting 300 or -1 to a byte throws and
                    // falls into the catch below.
                    numericValue = (T)convertible.ToType(typeof(T), null);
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
                // Any failure returns false with default(T), which is 0 for numeric types. This
                // covers overflow as well as an unparsable string.
                numericValue = default(T);
                return false;
            }
        }

        /// <summary>
        /// Same as the overload above, but it reports an out-of-range value separately. "300" for a
        /// byte returns false with overflow true. Text that is not an integer returns false with
        /// overflow false.
        /// </summary>
        public static bool TryParseNumeric<T>(String stIEC, out T numericValue, out bool overflow) where T : System.IConvertible
        {
            object value;
            TypeClass typeClass = TypeClass.TYPE_ANY;
            try
            {
                value = null;
                fromIEC.GetInteger(stIEC, ref value, ref typeClass);
                if (value is IConvertible)
                {
                    IConvertible convertible = value as IConvertible;
                    try
                    {
                        numericValue = (T)convertible.ToType(typeof(T), null);
                        overflow = false;
                        return true;
                    }
                    catch (OverflowException)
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
        /// Untyped variant for a Type known only at run time. The result is the boxed converted
        /// value, or null on failure.
        /// </summary>
        public static bool TryParseNumeric(String stIEC, Type type, out object numericValue)
        {
            object value;
            TypeClass typeClass = TypeClass.TYPE_ANY;
            try
            {
                value = null;
                fromIEC.GetInteger(stIEC, ref value, ref typeClass);
                if (value is IConvertible)
                {
                    IConvertible convertible = value as IConvertible;
                    numericValue = convertible.ToType(type, null);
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
        /// Tries to convert the .NET datatype object value to the IEC sytax datatype
        /// </summary>
        /// <param name="obj">.NET datatype object</param>
        /// <param name="targetType">The .NET type to convert</param>
        /// <param name="objectValue">The resulting value</param>
        /// <returns>True if parsing the IEC type and value to the .NET datatype was possible</returns>
        public static bool TryConvert(Object obj, Type targetType, out Object objectValue)
        {
            try
            {
                // No IEC parsing happens here; the object is only converted with
                // IConvertible.ToType. A string is therefore converted by its own IConvertible
                // rules, not read as an IEC literal.
                if (obj is IConvertible)
                {
                    IConvertible value = obj as IConvertible;
                    objectValue = value.ToType(targetType, null);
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
        /// Tries to parse the value of an IEC parameter and to convert the IEC sytax datatype to the required .NET datatype
        /// </summary>
        /// <param name="param">IEC formatted parameter value</param>
        /// <param name="targetType">The .NET type to convert</param>
        /// <param name="objectValue">The cnverted parameter value</param>
        /// <returns>True if parsing the IEC type and value to the .NET datatype was possible</returns>
        static internal bool TryConvert(IParameter param, Type targetType, out object objectValue)
        {
            // Strings must carry IEC single quotes, and booleans go through the language model.
            // Every other target type is read as an IEC integer.
            TypeClass typeClass = getTypeClass(param.BaseType);
            if (targetType == typeof(String))
            {
                string baseValue = param.Value;
                return TryParseString(baseValue, out objectValue);
            }
            else if (targetType == typeof(bool))
            {
                string baseValue = param.Value;
                bool valueBool;
                bool succ = TryParseBool(baseValue, out valueBool);
                // On failure objectValue is a boxed false, not null, unlike in the other branches.
                objectValue = valueBool;
                return succ;
            }
            else
            {
                return TryParseNumeric(param.Value, targetType, out objectValue);
            }
        }

        /// <summary>
        /// Checks if a type is a string representation. if so, it strips single quotes
        /// </summary>
        /// <param name="stIEC">A type representation. e.g. "'Hallo'" or "'1'"</param>
        /// <param name="stValue">e.g. "Hallo" or "1"</param>
        /// <returns></returns>
        private static bool TryParseString(String stIEC, out Object stValue)
        {
            // Both quotes are required, so a bare word returns false. The inner text is returned
            // without any unescaping, for example "'Hallo'" gives "Hallo".
            if (stIEC != null && stIEC.StartsWith("'") && stIEC.EndsWith("'"))
            {
                string innerString = stIEC.Substring(1, stIEC.Length - 2);
                stValue = innerString;
                return true;
            }
            else
            {
                stValue = null;
                return false;
            }
        }

        /// <summary>
        /// Tries to convert an IEC value to .NET <see cref="System.Boolean"/>
        /// </summary>
        /// <param name="stIEC">IEC data string like " 'TRUE' " </param>
        /// <param name="bValue">False if not possible, othwerwise the value presented by python datatype</param>
        /// <returns>True if parsing the IEC type and value to the .NET <see cref="System.Boolean"/> was possible</returns>
        public static bool TryParseBool(String stIEC, out bool bValue)
        {
            try
            {
                // Any value the language model cannot read as a boolean gives false and returns
                // false.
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
        /// Parses a type declaration such as a parameter's BaseType. A parser that cannot be
        /// created, a failed parse or a missing result all yield TYPE_ANY.
        /// </summary>
        public static TypeClass getTypeClass(String typeString)
        {
            IScanner scan = SystemInstances.LanguageModelMgr.CreateScanner(typeString, false, false, false, false);
            IParser2 par = SystemInstances.LanguageModelMgr.CreateParser(scan) as IParser2;
            try
            {
                if (par != null)
                {
                    ICompiledType ictLocalType = par.ParseTypeDeclaration();
                    var x = ictLocalType.IsInteger;
                    if (ictLocalType != null)
                    {
                        return ictLocalType.Class;
                    }
                }
            }
            catch
            {
            };

            return TypeClass.TYPE_ANY;
        }
        #endregion

        /// <summary>
        /// Inverse of TryConvert, used for writing. String parameters get IEC string syntax and
        /// booleans get the IEC boolean literal. Everything else uses plain ToString, so integers
        /// are written in decimal.
        /// </summary>
        internal static string Format(object propertyValue, IParameter param)
        {
            TypeClass typeClass = getTypeClass(param.BaseType);
            if (typeClass == TypeClass.TYPE_STRING)
            {
                // propertyValue must not be null in this branch or in the others.
                return toIEC.GetSingleByteString(propertyValue.ToString());
            }
            else if (typeClass == TypeClass.TYPE_BOOL)
            {
                return toIEC.GetBoolean((bool)propertyValue);
            }
            else
            {
                return propertyValue.ToString();
            }
        }
    }
}
