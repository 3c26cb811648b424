namespace PELTELOR.ElreVia.IniFiles
{
    /// <summary>
    /// One "key=value" line of a section.
    /// </summary>
    public class IniSectionEntry
    {
        private string _stValue;

        public IniSectionEntry(string stKey, string stValue)
        {
            Key = stKey;
            _stValue = stValue;
        }

        public string Key { get; }

        public string GetValue()
        {
            return _stValue;
        }

        internal void SetValue(string stValue)
        {
            _stValue = stValue;
        }
    }
}
