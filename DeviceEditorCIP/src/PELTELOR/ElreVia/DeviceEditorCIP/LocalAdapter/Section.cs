/*
 * Represents one bracketed section of the file: its name, its entries in order, and the
 * indentation used to render them. Parse recognises a header line, AddContent splits the following
 * lines into SectionEntry objects, and ToString renders the header and each entry. SetEntry
 * replaces an entry's value and makes sure it ends with ';', adding the entry if it is missing.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.DeviceEditorCIP.LocalAdapter
{
    public class Section
    {
        private static String s_sectionGroupName = "section";
        /// <summary>
        /// Matches a whole line holding "[name]" with optional surrounding whitespace. The capture
        /// is greedy, so "[a]b]" yields the name "a]b".
        /// </summary>
        private static Regex s_sectionRegex = new Regex(string.Format("^\\s*\\[(?<{0}>.*)\\]\\s*$", s_sectionGroupName));

        public String Name { get; set; }
        public int SectionIndentation { get; set; }
        public int ContentIndentation { get; set; } = 8;

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder();
            // " ".PadRight(n) gives n spaces for n of 1 or more. With the defaults, the header
            // starts at column 0 and each entry is indented by 8 spaces.
            if (SectionIndentation > 0)
            {
                buffer.Append(" ".PadRight(SectionIndentation));
            }
            buffer.AppendLine(string.Format("[{0}]", Name));
            foreach (SectionEntry entry in _entries)
            {
                if (SectionIndentation + ContentIndentation > 0)
                {
                    buffer.Append(" ".PadRight(SectionIndentation + ContentIndentation));
                }
                buffer.AppendLine(entry.ToString());
            }
            return buffer.ToString();
        }

        /// <summary>
        /// Lines before the first "name = value" line have no entry to join and are dropped. Every
        /// later non-entry line, such as a wrapped value or a comment, is added to the entry before
        /// it.
        /// </summary>
        public void AddContent(LList<String> Content)
        {
            SectionEntry entry = null;
            LList<string> entryLines = new LList<string>();
            foreach (String line in Content)
            {
                SectionEntry tmpEntry = SectionEntry.Parse(line);
                if (tmpEntry != null)
                {
                    if (entry != null)
                    {
                        entry.AddContent(entryLines);
                        entryLines.Clear();
                    }
                    entry = tmpEntry;
                    _entries.Add(entry);
                }
                else
                {
                    if (entry != null)
                    {
                        entryLines.Add(line);
                    }
                }
            }
            if (entry != null)
            {
                entry.AddContent(entryLines);
            }
        }

        public void AddContent(String Content)
        {
            // Only Environment.NewLine is treated as a line break, so text with other line endings
            // stays on one line.
            AddContent(Content.Split(new String[] { Environment.NewLine }, StringSplitOptions.None).ToLList());
        }

        public static Section Parse(string line)
        {
            Section section = null;
            Match match = s_sectionRegex.Match(line);
            if ((match != null) && match.Success)
            {
                section = new Section();
                section.Name = match.Groups[s_sectionGroupName].Value;
            }
            return section;
        }

        public SectionEntry GetEntry(String Name)
        {
            return _entries.Find(entry =>
            {
                return entry.Name.Equals(Name, StringComparison.InvariantCultureIgnoreCase);
            });
        }

        public void SetEntry(String Name, String Value)
        {
            // The first entry with a matching name is reused, ignoring case, and its old value
            // lines are discarded. Otherwise a new entry is appended.
            SectionEntry entry = GetEntry(Name);
            if (entry == null)
            {
                entry = new SectionEntry();
                entry.Name = Name;
                _entries.Add(entry);
            }
            entry.Value.Clear();
            // Every entry must end with ';'. It is inserted before a trailing '$' comment, so "1 $
            // x" becomes "1;$ x".
            LList<String> lines = Value.Split(new String[] { Environment.NewLine }, StringSplitOptions.None).ToLList();
            // Only the last line is checked, and text after a second '$' is not carried over. An
            // empty value becomes ";", and "1; $ x" is left unchanged because its code part
            // already ends with ';'.
            String[] comments = lines[lines.Count - 1].Split(new Char[] { '$' });
            String lastLine = comments[0].TrimEnd();
            if (!lastLine.EndsWith(";"))
            {
                if (comments.Count() > 1)
                {
                    lines[lines.Count - 1] = String.Format("{0};${1}", lastLine, comments[1]);
                }
                else
                {
                    lines[lines.Count - 1] = String.Format("{0};", lastLine);
                }
            }
            entry.AddContent(lines);
        }

        private LList<SectionEntry> _entries { get; set; } = new LList<SectionEntry>();
    }
}
