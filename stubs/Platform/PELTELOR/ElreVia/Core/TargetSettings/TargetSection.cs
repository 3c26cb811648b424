// Stand-in for the IDE platform: a section of a device's target settings, read from the settings' dotted names ("SECTION.SUBSECTION.NAME").
using System;
using System.Collections.Generic;
using System.Linq;
namespace PELTELOR.ElreVia.Core.TargetSettings
{
    public class TargetSection : ITargetSection, ITargetSectionCollection
    {
        private readonly IDictionary<string, string> _values;
        private readonly string _stPrefix;

        /// <summary>The section of the values whose names begin with the prefix ("" for the top).</summary>
        public TargetSection(IDictionary<string, string> values, string stPrefix)
        {
            _values = values;
            _stPrefix = stPrefix;
        }

        public ITargetSection this[string stName]
        {
            get
            {
                string stPrefix = _stPrefix + stName + ".";
                return _values.Keys.Any(k => k.StartsWith(stPrefix, StringComparison.OrdinalIgnoreCase)) ? new TargetSection(_values, stPrefix) : null;
            }
        }

        public ITargetSectionCollection SubSections => this;

        /// <summary>The settings directly in this section.</summary>
        public IEnumerable<ITargetSetting> Settings => _values
            .Where(v => v.Key.StartsWith(_stPrefix, StringComparison.OrdinalIgnoreCase) && v.Key.IndexOf('.', _stPrefix.Length) < 0)
            .Select(v => (ITargetSetting)new TargetSetting(v.Key.Substring(_stPrefix.Length), v.Value)).ToList();
    }
}
