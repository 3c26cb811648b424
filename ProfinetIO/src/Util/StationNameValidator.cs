using System;
using System.Linq;

namespace PELTELOR.ElreVia.ProfinetIO.Util
{
    /// <summary>
    /// The rules of a PROFINET station name (NameOfStation): at most 240 characters, labels of 1 to 63
    /// characters between dots, each of letters a-z, digits and '-' and neither beginning nor ending
    /// with '-'; the first label is no "port-xyz" or "port-xyz-abcde" (x, y, z, a...e digits), and the
    /// name is no IP address (n.n.n.n). A name that the user writes (its visible form) may hold other
    /// letters: its DNS-compatible form (FormatUtil.EncodeStationname) is checked.
    /// </summary>
    internal static class StationNameValidator
    {
        internal static bool CheckVisibleStationName(string stName)
        {
            string stEncoded = FormatUtil.EncodeStationname(stName);
            return stEncoded != null && CheckStationName(stEncoded);
        }

        internal static bool CheckStationName(string stName)
        {
            if (string.IsNullOrEmpty(stName) || stName.Length > 240)
                return false;
            string[] labels = stName.Split('.');
            if (labels.Any(l => l.Length == 0 || l.Length > 63 || l[0] == '-' || l[l.Length - 1] == '-' || !l.All(c => (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9') || c == '-')))
                return false;
            if (IsPortName(labels[0]))
                return false;
            return !(labels.Length == 4 && labels.All(l => l.All(char.IsDigit)));
        }

        private static bool IsPortName(string stLabel)
        {
            bool Digits(int nStart, int nCount) => stLabel.Skip(nStart).Take(nCount).Count(char.IsDigit) == nCount;
            return stLabel.StartsWith("port-", StringComparison.Ordinal) && Digits(5, 3)
                && (stLabel.Length == 8 || (stLabel.Length == 14 && stLabel[8] == '-' && Digits(9, 5)));
        }
    }
}
