using System;
using System.Globalization;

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
    }
}
