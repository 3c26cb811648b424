// Stand-in for the IDE platform: gives the target settings that the code generators register;
// while a device is built, Current holds its settings.
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.TargetSettings
{
    [TypeGuid("{5B7E2A19-8C34-4F0D-B6E1-3A9D2C7F4E58}")]
    [SystemInterface("PELTELOR.ElreVia.Core.TargetSettings.ITargetSettingsProvider")]
    public class TargetSettingsProvider : ITargetSettingsProvider
    {
        /// <summary>The settings of the device that is being built, or null.</summary>
        public static ITargetSettings Current { get; set; }

        public IRegisteredTargetSetting GetSetting(string stName)
        {
            return new RegisteredTargetSetting(stName, null);
        }

        public IRegisteredTargetSetting GetSetting(string stName, object defaultValue)
        {
            return new RegisteredTargetSetting(stName, defaultValue);
        }
    }
}
