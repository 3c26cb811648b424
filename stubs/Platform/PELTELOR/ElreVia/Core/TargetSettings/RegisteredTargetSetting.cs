// Stand-in for the IDE platform: a target setting that a code generator registered with its
// default; its value is read from the settings of a device, or from the device being built.
using System;
using System.Globalization;

namespace PELTELOR.ElreVia.Core.TargetSettings
{
    public class RegisteredTargetSetting : IRegisteredTargetSetting
    {
        private readonly object _default;

        public RegisteredTargetSetting(string stName, object defaultValue)
        {
            Name = stName;
            _default = defaultValue;
        }

        public string Name { get; }

        private string Value(ITargetSettings settings)
        {
            string st = (settings ?? TargetSettingsProvider.Current)?.GetValue(Name);
            return st ?? (_default == null ? null : Convert.ToString(_default, CultureInfo.InvariantCulture));
        }

        public bool GetBoolValue(ITargetSettings settings)
        {
            string st = Value(settings);
            return st != null && (st == "1" || bool.Parse(st));
        }

        public int GetIntValue(ITargetSettings settings)
        {
            string st = Value(settings);
            return st == null ? 0 : int.Parse(st, CultureInfo.InvariantCulture);
        }

        public string GetStringValue(ITargetSettings settings)
        {
            return Value(settings) ?? string.Empty;
        }
    }
}
