// Stand-in for the IDE platform: an INI file in memory, read from and written to text
// ("[section]" lines, "key=value" lines, ";" comments).
using System;
using System.Collections.Generic;
using System.IO;

namespace PELTELOR.ElreVia.IniFiles
{
    public class IniFile
    {
        private readonly List<IniSection> _sections = new List<IniSection>();

        public IniSection[] Sections => _sections.ToArray();

        private string _stFileName = string.Empty;

        /// <summary>Kept for the callers that clear it before they write; names are written as given.</summary>
        public bool Normalize { get; set; } = true;

        /// <summary>Reads the file and remembers its name.</summary>
        public void Load(string stFileName)
        {
            using (StreamReader reader = new StreamReader(stFileName, true))
                Load(reader);
            _stFileName = stFileName;
        }

        public void Write(string stFileName)
        {
            using (StreamWriter writer = new StreamWriter(stFileName, false))
                Write(writer);
        }

        /// <summary>Sets the name of the file that this content belongs to.</summary>
        public void WriteFileName(string stFileName)
        {
            _stFileName = stFileName ?? string.Empty;
        }

        /// <summary>The name of the file (set by Load or WriteFileName), with or without its folder.</summary>
        public string ReadFileName(bool bWithPath) => bWithPath ? _stFileName : Path.GetFileName(_stFileName);

        /// <summary>Reads the sections of the text; a line outside a section or without "=" is a format error.</summary>
        public void Load(TextReader reader)
        {
            IniSection current = null;
            string stLine;
            int nLine = 0;
            while ((stLine = reader.ReadLine()) != null)
            {
                nLine++;
                string stTrimmed = stLine.Trim();
                if (stTrimmed.Length == 0 || stTrimmed.StartsWith(";"))
                    continue;
                if (stTrimmed.StartsWith("[") && stTrimmed.EndsWith("]"))
                {
                    string stSection = stTrimmed.Substring(1, stTrimmed.Length - 2).Trim();
                    current = ReadSection(stSection) ?? AddSection(stSection);
                    continue;
                }
                int nEquals = stTrimmed.IndexOf('=');
                if (current == null || nEquals <= 0)
                    throw new FormatException("Line " + nLine + " is no INI entry: " + stLine);
                current.AddSectionEntry(stTrimmed.Substring(0, nEquals).Trim(), stTrimmed.Substring(nEquals + 1).Trim());
            }
        }

        public void Write(TextWriter writer)
        {
            foreach (IniSection section in _sections)
            {
                writer.WriteLine("[" + section.Name + "]");
                foreach (IniSectionEntry entry in section.Entries)
                    writer.WriteLine(entry.Key + "=" + entry.GetValue());
                writer.WriteLine();
            }
        }

        /// <summary>The section of the name, or null.</summary>
        public IniSection ReadSection(string stName) =>
            _sections.Find(s => string.Equals(s.Name, stName, StringComparison.OrdinalIgnoreCase));

        /// <summary>The section of the name (any case, surrounding blanks ignored), or null.</summary>
        public IniSection Find(string stName) =>
            _sections.Find(s => string.Equals(s.Name.Trim(), stName, StringComparison.OrdinalIgnoreCase));

        public void AddSection(IniSection section)
        {
            _sections.Add(section);
        }

        public IniSection AddSection(string stName)
        {
            IniSection section = new IniSection(stName);
            _sections.Add(section);
            return section;
        }

        /// <summary>Sets a key of a section, adding the section when the file does not hold it.</summary>
        public void AddEntry(string stSection, string stKey, string stValue)
        {
            (ReadSection(stSection) ?? AddSection(stSection)).AddSectionEntry(stKey, stValue);
        }

        public void Clear()
        {
            _sections.Clear();
        }
    }
}
