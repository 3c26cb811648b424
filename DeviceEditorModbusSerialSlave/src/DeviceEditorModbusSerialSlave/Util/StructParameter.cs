using System;
using System.Globalization;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorModbusSerialSlave.Util
{
    /// <summary>
    /// Reads and writes the components of a structured parameter by their names.
    /// </summary>
    public class StructParameter
    {
        private readonly IParameter _parameter;

        public StructParameter(IParameter parameter)
        {
            _parameter = parameter;
        }

        public Boolean Exists
        {
            get { return _parameter != null; }
        }

        /// <summary>The component's IEC integer as a T; 0 when the component is missing.</summary>
        public T ReadNumber<T>(String component) where T : IConvertible
        {
            IDataElement element = _parameter.SubElements[component];
            if (element == null)
                return default(T);
            return (T)Convert.ChangeType(ParseInteger(element.Value), typeof(T), CultureInfo.InvariantCulture);
        }

        /// <summary>An IEC integer literal: 100, 16#64, UINT#100 or UINT#16#64.</summary>
        internal static Int64 ParseInteger(String text)
        {
            string[] parts = text.Replace("_", String.Empty).Split('#');
            string digits = parts[parts.Length - 1];
            return parts.Length > 1 && Char.IsDigit(parts[parts.Length - 2][0])
                ? Convert.ToInt64(digits, Int32.Parse(parts[parts.Length - 2]))
                : Int64.Parse(digits, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture);
        }

        public void Write(String component, IConvertible value)
        {
            _parameter.SubElements[component].Value = value.ToString(CultureInfo.InvariantCulture);
        }
    }
}
