// Stand-in for the IDE platform: a "[name]" section of an INI file with its entries in order. Names
// and keys are compared without regard to case; GetSectionName gives the name in lower case.
using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.IniFiles
{
    public class IniSection
    {
        private string _stName;
        private readonly List<IniSectionEntry> _entries = new List<IniSectionEntry>();

        public IniSection(string stName)
        {
            _stName = stName ?? throw new ArgumentNullException(nameof(stName));
        }

        /// <summary>A section without a name yet (SetSectionName gives it one).</summary>
        public IniSection() : this(string.Empty)
        {
        }

        public void SetSectionName(string stName) => _stName = stName ?? throw new ArgumentNullException(nameof(stName));

        internal string Name => _stName;

        public string GetSectionName() => _stName.ToLowerInvariant();

        public int CountEntry() => _entries.Count;

        public int GetCount() => _entries.Count;

        /// <summary>The entry of the key, or null.</summary>
        public IniSectionEntry GetSectionEntry(string stKey) =>
            _entries.Find(e => string.Equals(e.GetKey(), stKey?.Trim(), StringComparison.OrdinalIgnoreCase));

        /// <summary>The entry at a position counted from 1.</summary>
        public IniSectionEntry GetSectionEntry(int nPosition) => _entries[nPosition - 1];

        /// <summary>Sets the value of the key, adding the entry when the section does not hold it; the
        /// value is kept without surrounding blanks.</summary>
        public void AddSectionEntry(string stKey, string stValue)
        {
            stValue = stValue?.Trim();
            IniSectionEntry entry = GetSectionEntry(stKey);
            if (entry != null)
                entry.SetValue(stValue);
            else
                _entries.Add(new IniSectionEntry(stKey, stValue));
        }

        internal IEnumerable<IniSectionEntry> Entries => _entries;
    }
}
