// Stand-in for the IDE platform: typed reading of an INI file (strings, numbers in their base, booleans).
using System;

namespace PELTELOR.ElreVia.IniFiles
{
    /// <summary>
    /// Typed reading of an IniFile: strings, numbers in decimal, octal (leading 0) or hex (0x), and
    /// booleans. A missing entry, or one that is no such value, gives the default.
    /// </summary>
    public class IniFileHelper
    {
        private readonly IniFile _iniFile;

        public IniFileHelper(IniFile iniFile)
        {
            _iniFile = iniFile;
        }

        public IniFile iniFile
        {
            get { return _iniFile; }
        }

        public IniSection Find(string stSection)
        {
            return _iniFile.ReadSection(stSection);
        }

        public string ReadFileName(bool bWithPath)
        {
            return _iniFile.ReadFileName(bWithPath);
        }

        public string ReadString(string stSection, string stKey)
        {
            return ReadString(stSection, stKey, string.Empty);
        }

        public string ReadString(string stSection, string stKey, string stDefault)
        {
            IniSection section = _iniFile.ReadSection(stSection);
            IniSectionEntry entry = section?.GetSectionEntry(stKey);
            return entry != null ? entry.GetValue() : stDefault;
        }

        public int ReadInt(string stSection, string stKey)
        {
            return ReadInt(stSection, stKey, 0);
        }

        /// <summary>
        /// Hex values above 0x7FFFFFFF come back with their bit pattern, as negative numbers.
        /// </summary>
        public int ReadInt(string stSection, string stKey, int nDefault)
        {
            string stValue = TrimNumberString(ReadString(stSection, stKey, null));
            int nBase = GetBase(stValue);
            if (nBase == 0)
                return nDefault;
            try
            {
                return Convert.ToInt32(stValue, nBase);
            }
            catch (Exception)
            {
                return nDefault;
            }
        }

        public uint ReadUInt(string stSection, string stKey, uint nDefault)
        {
            string stValue = TrimNumberString(ReadString(stSection, stKey, null));
            int nBase = GetBase(stValue);
            if (nBase == 0 || stValue.StartsWith("-"))
                return nDefault;
            try
            {
                return Convert.ToUInt32(stValue, nBase);
            }
            catch (Exception)
            {
                return nDefault;
            }
        }

        /// <summary>
        /// A number is true when it is not 0; "true"/"false" are read too.
        /// </summary>
        public bool ReadBool(string stSection, string stKey, bool bDefault)
        {
            string stValue = TrimString(ReadString(stSection, stKey, null));
            if (string.IsNullOrEmpty(stValue))
                return bDefault;
            if (bool.TryParse(stValue, out bool bValue))
                return bValue;
            int nBase = GetBase(stValue);
            if (nBase == 0)
                return bDefault;
            try
            {
                return Convert.ToInt64(stValue, nBase) != 0;
            }
            catch (Exception)
            {
                return bDefault;
            }
        }

        /// <summary>
        /// Leading and trailing white space removed; null stays null.
        /// </summary>
        public static string TrimString(string str)
        {
            return str?.Trim();
        }

        /// <summary>
        /// A number's text without white space around it.
        /// </summary>
        public static string TrimNumberString(string str)
        {
            return str?.Trim();
        }

        /// <summary>
        /// The base in which the text is a whole number: 16 for "0x..", 8 for a leading 0, else 10;
        /// 0 when it is no number in that base. A sign is allowed for decimal numbers.
        /// </summary>
        public static int GetBase(string str)
        {
            if (string.IsNullOrEmpty(str))
                return 0;
            string stDigits = str;
            int nBase = 10;
            if (str.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                nBase = 16;
                stDigits = str.Substring(2);
            }
            else if (str.Length > 1 && str[0] == '0')
            {
                nBase = 8;
                stDigits = str.Substring(1);
            }
            else if (str[0] == '-' || str[0] == '+')
            {
                stDigits = str.Substring(1);
            }
            if (stDigits.Length == 0)
                return 0;
            foreach (char c in stDigits)
            {
                int nDigit = Uri.IsHexDigit(c) ? Convert.ToInt32(c.ToString(), 16) : -1;
                if (nDigit < 0 || nDigit >= nBase)
                    return 0;
            }
            return nBase;
        }
    }
}
