/*
 * Holds one "name = value" entry whose value may span several lines. Parse reads the first line,
 * AddContent appends continuation lines, and ToString writes the entry either on one line or with
 * each value line indented beneath the name.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;

using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.DeviceEditorCIP.LocalAdapter
{
    public class SectionEntry
    {
        private static String s_entryGroupName = "entry";
        private static String s_entryValueGroupName = "value";
        /// <summary>
        /// The name must be word characters only, so "VendCode = 42;" gives the name "VendCode" and
        /// the value "42;". A line like "a.b = 1" does not match and is treated as a continuation
        /// line.
        /// </summary>
        private static Regex s_entryRegex = new Regex(string.Format("^\\s*(?<{0}>\\w+)\\s*=\\s*(?<{1}>.*)$", s_entryGroupName, s_entryValueGroupName));

        private String _Name;
        public String Name
        {
            get { return _Name; }
            set { _Name = value.Trim(); }
        }

        public LList<String> Value { get; set; } = new LList<string>();
        public int MultiLineIndentation { get; set; } = 16;

        public void AddContent(LList<String> Content)
        {
            Content.ForEach(line =>
            {
                // Blank lines are dropped. Value lines are trimmed, but lines starting with '$'
                // keep their original text so comment indentation survives.
                if (!String.IsNullOrWhiteSpace(line))
                {
                    string tmp = line.Trim();
                    if (!tmp.StartsWith("$"))
                    {
                        Value.Add(tmp);
                    }
                    else
                    {
                        Value.Add(line);
                    }
                }
            });
        }

        public void AddContent(String Content)
        {
            AddContent(Content.Split(new String[] { Environment.NewLine }, StringSplitOptions.None).ToLList());
        }

        public static SectionEntry Parse(string line)
        {
            SectionEntry entry = null;
            Match match = s_entryRegex.Match(line);
            if ((match != null) && match.Success)
            {
                entry = new SectionEntry();

                entry.Name = match.Groups[s_entryGroupName].Value;
                // An empty value after '=' leaves Value empty, so the value comes entirely from
                // the following lines.
                if (!string.IsNullOrWhiteSpace(match.Groups[s_entryValueGroupName].Value))
                {
                    entry.AddContent(new LList<string> { match.Groups[s_entryValueGroupName].Value });
                }
            }
            return entry;
        }

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder();

            buffer.Append(String.Format("{0} =", Name));
            // A single value line stays on the name's line. Zero or several lines are each written
            // on their own line with MultiLineIndentation spaces in front, and no line break
            // follows the last one, so ["1,", "2;"] renders as "Name =", then "1," and "2;" each
            // indented by 16 spaces.
            if (Value.Count == 1)
            {
                buffer.Append(String.Format(" {0}", Value[0]));
            }
            else
            {
                buffer.AppendLine();
                for (int i = 0; i < Value.Count; i++)
                {
                    if (MultiLineIndentation > 0)
                    {
                        buffer.Append(" ".PadRight(MultiLineIndentation));
                    }
                    buffer.Append(Value[i]);
                    if (i < Value.Count - 1)
                    {
                        buffer.AppendLine();
                    }
                }
            }
            return buffer.ToString();
        }
    }
}
