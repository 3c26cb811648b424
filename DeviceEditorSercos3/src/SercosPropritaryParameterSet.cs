using System;
using System.Text;

namespace PELTELOR.ElreVia.DeviceEditorSercos3
{
    /// <summary>The text form of the bytes of a list value: two hex digits per byte.</summary>
    internal static class SercosPropritaryParameterSet
    {
        internal static string ConvertArrayToString(byte[] data)
        {
            StringBuilder sb = new StringBuilder(data.Length * 2);
            foreach (byte b in data)
            {
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>The bytes of the text, uiSize of them at least (missing bytes stay 0).</summary>
        internal static byte[] ConvertStringToArray(string stValue, uint uiSize)
        {
            stValue = stValue ?? string.Empty;
            byte[] data = new byte[Math.Max(uiSize, (uint)(stValue.Length / 2))];
            for (int i = 0; i + 1 < stValue.Length; i += 2)
            {
                data[i / 2] = Convert.ToByte(stValue.Substring(i, 2), 16);
            }
            return data;
        }
    }
}
