// Stand-in for the IDE platform: the target settings manager: the target settings of the devices.
namespace PELTELOR.ElreVia.Core.TargetSettings
{
    public interface ITargetSettingsManager
    {
        ITargetSettingsRepository Settings { get; }
    }
}
