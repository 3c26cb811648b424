using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.IniFiles
{
    /// <summary>
    /// A "[name]" section with its entries in the order of the file. Keys are found regardless of
    /// case.
    /// </summary>
    public class IniSection
    {
        private readonly List<IniSectionEntry> _entries = new List<IniSectionEntry>();

        public IniSection(string stName)
        {
            Name = stName;
        }

        public string Name { get; }

        public IniSectionEntry[] Entries
        {
            get { return _entries.ToArray(); }
        }

        public IniSectionEntry GetSectionEntry(string stKey)
        {
            return _entries.Find(e => string.Equals(e.Key, stKey, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// A key that is already there gets the new value.
        /// </summary>
        public void SetEntry(string stKey, string stValue)
        {
            IniSectionEntry entry = GetSectionEntry(stKey);
            if (entry != null)
                entry.SetValue(stValue);
            else
                _entries.Add(new IniSectionEntry(stKey, stValue));
        }
    }
}
