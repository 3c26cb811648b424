using System;
using System.Globalization;

namespace PELTELOR.ElreVia.DeviceEditor.Util
{
    internal static class ConverterHelper
    {
        /// <summary>The bytes of a value written as decimal numbers between dots ("192.168.0.1"); an
        /// exception where it is no such value of that many bytes.</summary>
        internal static byte[] ConvertStringToArray(string stValue, int nLength)
        {
            string[] parts = stValue.Split('.');
            if (parts.Length != nLength)
                throw new FormatException("'" + stValue + "' is no value of " + nLength + " bytes.");
            return Array.ConvertAll(parts, p => byte.Parse(p, NumberStyles.None, CultureInfo.InvariantCulture));
        }
    }
}
