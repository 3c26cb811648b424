// Stand-in for the IDE platform: the data of an option event (the key and, for a value, its name).
using System;

namespace PELTELOR.ElreVia.Core.Options
{
    public class OptionEventArgs : EventArgs
    {
        public OptionEventArgs(IOptionKey optionKey, string stValue)
        {
            OptionKey = optionKey;
            Value = stValue;
        }

        public IOptionKey OptionKey { get; }

        public string Value { get; }
    }
}
