// Stand-in for the IDE platform: the target settings of a device, by name, as text.
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Core.TargetSettings
{
    public class DeviceTargetSettings : ITargetSettings
    {
        public Dictionary<string, string> Values { get; } = new Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);

        /// <summary>The value of the setting, or null when the device does not set it.</summary>
        public string GetValue(string stName)
        {
            string st;
            return Values.TryGetValue(stName, out st) ? st : null;
        }

        public ITargetSectionCollection Sections => new TargetSection(Values, string.Empty);

        public bool GetBoolValue(string stName, bool bDefault)
        {
            bool b;
            return bool.TryParse(GetValue(stName), out b) ? b : bDefault;
        }

        public string GetStringValue(string stName, string stDefault)
        {
            return GetValue(stName) ?? stDefault;
        }
    }
}
