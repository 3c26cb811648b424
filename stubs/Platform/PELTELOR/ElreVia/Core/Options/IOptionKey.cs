// Stand-in for the IDE platform: a key of the option storage, with named values and sub keys.
using System;

namespace PELTELOR.ElreVia.Core.Options
{
    public interface IOptionKey
    {
        string Name { get; }

        IOptionKey ParentKey { get; }

        string[] ValueNames { get; }

        string[] SubKeyNames { get; }

        object this[string stValue] { get; set; }

        bool HasValue(string stValue, Type type);

        void DeleteValue(string stValue);

        bool HasSubKey(string stSubKey);

        IOptionKey OpenSubKey(string stSubKey);

        IOptionKey CreateSubKey(string stSubKey);

        void DeleteSubKey(string stSubKey);
    }
}
