using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace PELTELOR.ElreVia.ProfinetIO.Util
{
    internal static class FormatUtil
    {
        /// <summary>A station name as the user wrote it: a name in its DNS-compatible (ASCII) form
        /// is decoded; any other is shown as it is.</summary>
        internal static string DecodeStationname(string stStationName)
        {
            if (stStationName == null || stStationName.IndexOf("xn--", StringComparison.OrdinalIgnoreCase) < 0)
                return stStationName;
            try
            {
                return new IdnMapping().GetUnicode(stStationName);
            }
            catch (ArgumentException)
            {
                return stStationName;
            }
        }

        /// <summary>The DNS-compatible (ASCII, lower case) form of a station name that the user wrote; null where it has none.</summary>
        internal static string EncodeStationname(string stStationName)
        {
            try
            {
                return new IdnMapping().GetAscii(stStationName).ToLowerInvariant();
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        /// <summary>The bytes of a station name as a device takes it; null where the name has no DNS-compatible form.</summary>
        internal static byte[] EncodeStationnameBytes(string stStationName)
        {
            string stEncoded = EncodeStationname(stStationName);
            return stEncoded == null ? null : Encoding.ASCII.GetBytes(stEncoded);
        }

        /// <summary>"00-0E-A1-00-00-01".</summary>
        internal static string CreateMac(byte[] mac) => BitConverter.ToString(mac);

        /// <summary>"192.168.0.10".</summary>
        internal static string CreateIP(byte[] address) => string.Join(".", address.Select(b => b.ToString(CultureInfo.InvariantCulture)));

        /// <summary>"0x00000100".</summary>
        internal static string CreateIdentNr(uint identNr) => string.Format(CultureInfo.InvariantCulture, "0x{0:X8}", identNr);

        /// <summary>The bytes of a MAC address written with '-' or ':' between them; null where it is no MAC address of that length.</summary>
        internal static byte[] ConvertMACAddressToArray(string stMac, int nLength)
        {
            string[] parts = (stMac ?? string.Empty).Split('-', ':');
            if (parts.Length != nLength)
                return null;
            byte[] mac = new byte[nLength];
            for (int i = 0; i < nLength; i++)
                if (parts[i].Length != 2 || !byte.TryParse(parts[i], NumberStyles.HexNumber, CultureInfo.InvariantCulture, out mac[i]))
                    return null;
            return mac;
        }
    }
}
