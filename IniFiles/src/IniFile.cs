using System;
using System.Collections.Generic;
using System.IO;

namespace PELTELOR.ElreVia.IniFiles
{
    /// <summary>
    /// An INI file in memory: sections of "key=value" lines, read from and written to files or
    /// streams. Lines starting with ';' or '#' are comments. Sections and keys are found regardless
    /// of case; a section that stands twice is merged into the first.
    /// </summary>
    public class IniFile
    {
        private readonly List<IniSection> _sections = new List<IniSection>();
        private string _stFileName = string.Empty;

        /// <summary>
        /// When set (the default), names and values are trimmed as they are added; when cleared
        /// they are kept as given.
        /// </summary>
        public bool Normalize { get; set; } = true;

        public IniSection[] Sections
        {
            get { return _sections.ToArray(); }
        }

        /// <summary>
        /// Reads the file and remembers its name.
        /// </summary>
        public void Load(string stFileName)
        {
            using (StreamReader reader = new StreamReader(stFileName, true))
            {
                Load(reader);
            }
            _stFileName = stFileName;
        }

        /// <summary>
        /// Replaces the content by the sections that the reader gives. Lines before the first
        /// section are ignored.
        /// </summary>
        public void Load(TextReader reader)
        {
            _sections.Clear();
            IniSection current = null;
            string stLine;
            while ((stLine = reader.ReadLine()) != null)
            {
                string stTrimmed = stLine.Trim();
                if (stTrimmed.Length == 0 || stTrimmed[0] == ';' || stTrimmed[0] == '#')
                    continue;
                if (stTrimmed[0] == '[')
                {
                    int iEnd = stTrimmed.IndexOf(']');
                    if (iEnd < 0)
                    {
                        current = null;
                        continue;
                    }
                    current = AddSection(stTrimmed.Substring(1, iEnd - 1).Trim());
                    continue;
                }
                int iEqual = stTrimmed.IndexOf('=');
                if (current == null || iEqual <= 0)
                    continue;
                current.SetEntry(stTrimmed.Substring(0, iEqual).Trim(), stTrimmed.Substring(iEqual + 1).Trim());
            }
        }

        public IniSection ReadSection(string stSection)
        {
            return _sections.Find(s => string.Equals(s.Name, stSection, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Adds the section, or gives the one of that name that is already there.
        /// </summary>
        public IniSection AddSection(string stSection)
        {
            if (Normalize)
                stSection = stSection.Trim();
            IniSection section = ReadSection(stSection);
            if (section == null)
            {
                section = new IniSection(stSection);
                _sections.Add(section);
            }
            return section;
        }

        /// <summary>
        /// Sets the entry; the section is added when it is not there.
        /// </summary>
        public void AddEntry(string stSection, string stKey, string stValue)
        {
            if (Normalize)
            {
                stKey = stKey.Trim();
                stValue = stValue?.Trim();
            }
            AddSection(stSection).SetEntry(stKey, stValue ?? string.Empty);
        }

        /// <summary>
        /// The name of the file that this content belongs to (set by Load or WriteFileName).
        /// </summary>
        public void WriteFileName(string stFileName)
        {
            _stFileName = stFileName ?? string.Empty;
        }

        public string ReadFileName(bool bWithPath)
        {
            return bWithPath ? _stFileName : Path.GetFileName(_stFileName);
        }

        public void Write(string stFileName)
        {
            using (StreamWriter writer = new StreamWriter(stFileName, false))
            {
                Write(writer);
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
            writer.Flush();
        }
    }
}
