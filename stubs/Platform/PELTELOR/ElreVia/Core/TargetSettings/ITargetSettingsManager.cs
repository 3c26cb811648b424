// Stand-in for the IDE platform: the target settings of the installed devices.
namespace PELTELOR.ElreVia.Core.TargetSettings
{
    public interface ITargetSettingsManager
    {
        ITargetSettingsRepository Settings { get; }
    }
}
