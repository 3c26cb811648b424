// Stand-in for the IDE platform: one target setting of a device.
namespace PELTELOR.ElreVia.Core.TargetSettings
{
    public class TargetSetting : ITargetSetting
    {
        public TargetSetting(string stName, object defaultValue)
        {
            Name = stName;
            DefaultValue = defaultValue;
        }

        public string Name { get; }

        public object DefaultValue { get; }
    }
}
