// Stand-in for the IDE platform: conversions of the platform's helper library.
using System;

namespace PELTELOR.ElreVia.Utilities
{
    public static class ConvertHelper
    {
        /// <summary>"a.b.c.d" as one number, one byte a part: (a &lt;&lt; 24) | (b &lt;&lt; 16) | (c &lt;&lt; 8) | d.</summary>
        public static uint ConvertVersionToNumber(string stVersion)
        {
            Version version = new Version(stVersion);
            return (uint)((version.Major << 24) | (version.Minor << 16) | (Math.Max(version.Build, 0) << 8) | Math.Max(version.Revision, 0));
        }

        /// <summary>The bytes of an ARRAY OF BYTE value "[1, 16#2, 3]", nLength of them (missing ones stay 0); null when it is none.</summary>
        public static byte[] ConvertStringToArray(string stValue, int nLength)
        {
            string stList = (stValue ?? string.Empty).Trim().TrimStart('[').TrimEnd(']');
            byte[] data = new byte[nLength];
            string[] items = stList.Length == 0 ? new string[0] : stList.Split(',');
            for (int i = 0; i < items.Length && i < nLength; i++)
            {
                string stItem = items[i].Trim();
                int nHash = stItem.LastIndexOf('#');
                int nBase = nHash > 0 && stItem.Substring(0, nHash).EndsWith("16") ? 16 : 10;
                try
                {
                    data[i] = Convert.ToByte(stItem.Substring(nHash + 1).Replace("_", ""), nBase);
                }
                catch (FormatException)
                {
                    return null;
                }
                catch (OverflowException)
                {
                    return null;
                }
            }
            return data;
        }

        /// <summary>The bytes as an ARRAY OF BYTE value: "[1, 2, 3]".</summary>
        public static string ConvertArrayToString(byte[] data)
        {
            return "[" + string.Join(", ", data) + "]";
        }
    }
}
