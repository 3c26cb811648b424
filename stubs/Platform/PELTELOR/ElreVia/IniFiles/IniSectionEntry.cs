// Stand-in for the IDE platform: one "key=value" line of an INI file section.
namespace PELTELOR.ElreVia.IniFiles
{
    public class IniSectionEntry
    {
        private readonly string _stKey;
        private string _stValue;

        public IniSectionEntry(string stKey, string stValue)
        {
            _stKey = stKey;
            _stValue = stValue;
        }

        /// <summary>The key as the platform compares it: without surrounding blanks, in lower case.</summary>
        public string GetKey() => _stKey.Trim().ToLowerInvariant();

        internal string Key => _stKey;

        public string GetValue() => _stValue;

        /// <summary>The value as a whole number; throws FormatException when it is none.</summary>
        public int GetValueInt() => int.Parse(_stValue.Trim());

        public void SetValue(string stValue) => _stValue = stValue;
    }
}
