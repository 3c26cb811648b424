using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;


namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.PropertyGridHelper
{
    /// <summary>
    /// Custom type converter dealing with unsigned types
    /// </summary>
    public class UnsignedIntegerConverter : TypeConverter
    {
        private bool _bDisplayInHex;
        /// <summary>
        /// Constructor 
        /// </summary>
        public UnsignedIntegerConverter() { }

        /// <summary>
        /// Constructor for when the conversion support can be passed in
        /// </summary>
        /// <param name="bDisplayInHex"></param>
        public UnsignedIntegerConverter(bool bDisplayInHex)
        {
            _bDisplayInHex = bDisplayInHex;
        }

        public bool DisplayInHex
        {
            get { return _bDisplayInHex; }
            set { _bDisplayInHex = value; }
        }
        /// <summary>
        /// CanConvertFrom standard implementation dictating that unsigned types can only be converted from string
        /// </summary>
        /// <param name="context"></param>
        /// <param name="sourceType"></param>
        /// <returns></returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
                return true;
            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// CanConvertTo standard implementation dictating that unsigned types can only be converted into string
        /// </summary>
        /// <param name="context"></param>
        /// <param name="destinationType"></param>
        /// <returns></returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// Conversion function between specified type and string
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <param name="destinationType"></param>
        /// <returns></returns>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // If the value isn't empty and the destination type is a string
            if (value != null)
            {
                // The trimmed text of the value is what gets converted below.
                string sValue = value.ToString().Trim();
                uint sConverted = 0;

                // Only conversions to string are handled here; everything else goes to the base
                // converter.
                if ((destinationType == typeof(string)) && value is IConvertible)
                {
                    // String values are shown as entered, with the hex prefix normalized
                    if (value is string && !_bDisplayInHex)
                    {
                        // With hex display off, strings are returned as entered, untrimmed, with
                        // "0x" rewritten. For example, "0x1F" is shown as "16#1F".
                        return (value as string).Replace("0x", "16#").Replace("0X", "16#");
                    }
                    if (!string.IsNullOrEmpty(sValue))
                    {
                        // This parses the text of the value; for example, byte 31 gives "31" and
                        // then 31u, and "16#1F" gives 31u too.
                        if (!TryParseUInt(sValue, null, out sConverted))
                            return sValue;
                        if(_bDisplayInHex)
                        {
                        // Uppercase hex without padding, so 255 is shown as "16#FF".
                        return string.Format("16#{0:X}", sConverted);
                        }
                        else
                        {
                            return sConverted.ToString();
                        }
                    }
                    // Empty or whitespace text is shown as empty.
                    return sValue;
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Conversion function between string and specified type
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // Get the property's source type to make sure we return the value properly.
            bool bConvertToStringOnly = context.PropertyDescriptor?.PropertyType == typeof(string);

            // If we're dealing with a string value
            if (value is string)
            {
                // Get the value as a string
                string strValue = (string)value;

                // If the value represents hex, then convert it to a decimal value
                strValue = strValue.Replace("0x", "16#");
                // Both casings of the C-style prefix are normalised to "16#" before parsing.
                strValue = strValue.Replace("0X", "16#");

                // Store the uint value.
                uint uiValue = 0;

                // Convert the value to a uint. If successful, convert to the source type and return the result
                if (TryParseUInt(strValue, culture, out uiValue))
                {
                    // String properties keep the normalised text ("0x1F" is stored as "16#1F").
                    // Other types get the parsed uint converted to the property type, which throws
                    // on overflow, for example 300 for a byte.
                    return bConvertToStringOnly ? (object)strValue : ((IConvertible)uiValue).ToType(context.PropertyDescriptor?.PropertyType, null);
                }
                // Allow the string value for editing, but not allow for saving. Probably won't be saved anyway due to to the editor classes.
                else if (bConvertToStringOnly && String.IsNullOrEmpty(strValue))
                {
                    // An empty string is accepted only for string properties.
                    return strValue;
                }

                // Text that cannot be parsed returns the current value, so the entry reverts; this
                // reads the value from the edited instance. Without a descriptor the result
                // is null.
                return context.PropertyDescriptor?.GetValue(context.Instance);
            }

            return base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// Parses a uint written in decimal or, after a "16#" prefix, in hex. The prefix is matched
        /// case-insensitively and removed, so "16#1F" parses as hex "1F", which is 31. Decimal
        /// allows surrounding whitespace and a sign (NumberStyles.Integer), but "-1" still fails.
        /// </summary>
        private static bool TryParseUInt(string stText, IFormatProvider provider, out uint uiValue)
        {
            bool bHexText = stText.StartsWith("16#", StringComparison.OrdinalIgnoreCase);
            return UInt32.TryParse(bHexText ? stText.Substring(3) : stText,
                bHexText ? System.Globalization.NumberStyles.HexNumber : System.Globalization.NumberStyles.Integer,
                provider, out uiValue);
        }
    }
}
