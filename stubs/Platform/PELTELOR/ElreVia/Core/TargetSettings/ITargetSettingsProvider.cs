// Stand-in for the IDE platform: gives the target settings that the code generators register.
namespace PELTELOR.ElreVia.Core.TargetSettings
{
    public interface ITargetSettingsProvider
    {
        IRegisteredTargetSetting GetSetting(string stName);
        IRegisteredTargetSetting GetSetting(string stName, object defaultValue);
    }
}
