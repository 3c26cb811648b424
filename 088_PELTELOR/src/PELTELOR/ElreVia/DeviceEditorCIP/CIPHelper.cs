using System.Collections.Generic;
using System.Text;

namespace PELTELOR.ElreVia.DeviceEditorCIP
{
    /// <summary>
    /// Helpers of the CIP device editor that several classes share.
    /// </summary>
    public static class CIPHelper
    {
        /// <summary>
        /// Splits a value of an EDS entry at the commas that stand outside double quotes. The items
        /// keep their quotes and are trimmed; "a, \"b,c\", ,d" gives a, "b,c", (empty) and d.
        /// </summary>
        public static string[] SplitLine(string stLine)
        {
            List<string> items = new List<string>();
            if (stLine == null)
                return items.ToArray();
            StringBuilder sb = new StringBuilder();
            bool bQuoted = false;
            for (int i = 0; i < stLine.Length; i++)
            {
                char c = stLine[i];
                if (c == '"' && (i == 0 || stLine[i - 1] != '\\'))
                    bQuoted = !bQuoted;
                if (c == ',' && !bQuoted)
                {
                    items.Add(sb.ToString().Trim());
                    sb.Clear();
                }
                else
                {
                    sb.Append(c);
                }
            }
            items.Add(sb.ToString().Trim());
            return items.ToArray();
        }
    }
}
